/*
 * Runs both generators on 1 to 6 with n = 3 and renders each tuple as one comma-separated line,
 * giving 120 permutation lines and 20 combination lines.
 */
using System.Linq;
using System.Text;

namespace LotteryTick
{
    public class PermutationAndCombinationTest
    {
        public static void Test() {
            int[] arr = new int[6];
            for (int i = 0; i < arr.Length; i++)
            {
                arr[i] = i + 1;
            }
            // Permutations come grouped by combination, so the first six lines are the orderings
            // of 4, 5 and 6, starting with "4,5,6".
            var result=PermutationAndCombination<int>.GetPermutation(arr,3);
            
            StringBuilder sd = new StringBuilder();
            foreach (var numbers in result)
            {
                var numberStr = Helper.DeSplit(numbers.ToList(), ',');
                sd.AppendLine(numberStr);
            }

            // Following the combination order, the first line is "4,5,6" and the last is "1,2,3".
            var resultCom = PermutationAndCombination<int>.GetCombination(arr, 3);
            StringBuilder sd1 = new StringBuilder();
            foreach (var numbers in resultCom)
            {
               var numberStr= Helper.DeSplit(numbers.ToList(), ',');
                sd1.AppendLine(numberStr);
            }

            var value = sd.ToString();
            var value1 = sd1.ToString();
        }
    }
}
