/*
 * Builds combinations over a fixed pool of 1 to 15 by joining PermutationAndCombination with
 * Helper's list functions, and returns each combination as a comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LotteryTick
{
    class FF
    {
        public static int[] block = new int[] {1,2,3,4,5,6,7,8,9,10,11,12,13,14,15 
        };

        public static void AllChance() {
            var allUpCombs = PermutationAndCombination<int>.GetCombination(block.ToArray(), 5);

            var result = Helper.DeSplit(allUpCombs, ',');
        }
        
        /// <summary>
        /// Takes all five of the first five numbers, so the result is one string in input order.
        /// For example, [3,7,9,11,14,…] gives "3,7,9,11,14".
        /// </summary>
        public static string[] First(int[] number) {
            var copyNumbers = Helper.CopyTo(number, 0, 5);
            var diffNumbers = Helper.DiffPart(block.ToList(), copyNumbers);
            var allUpCombs = PermutationAndCombination<int>.GetCombination(copyNumbers.ToArray(), 5);
            return Helper.DeSplit(allUpCombs, ',').ToArray();
        }

        /// <summary>
        /// Pairs every 4-of-5 subset of the first five numbers with each pool number absent from
        /// the whole input, sorted. Seven distinct numbers inside 1 to 15 give 5 × 8 = 40 strings.
        /// </summary>
        public static string[] Second(int[] number)
        {
            var copyNumbers = Helper.CopyTo(number, 0, 5);
            var diffNumbers = Helper.DiffPart(block.ToList(), number.ToList());
            var allUpCombs = PermutationAndCombination<int>.GetCombination(copyNumbers.ToArray(), 4);
            var allDownCombs = PermutationAndCombination<int>.GetCombination(diffNumbers.ToArray(), 1);
            var allT = Helper.DescartesCollection(allUpCombs, allDownCombs);

            return Helper.DeSplit(allT, ',').ToArray();
        }
    }
}
