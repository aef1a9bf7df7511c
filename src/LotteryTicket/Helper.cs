/*
 * Converts between number lists and separator-joined strings, and supplies the slicing, set
 * difference and cross product used to build combinations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LotteryTick
{
    public static class Helper
    {
        /// <summary>
        /// Keeps only the pieces that TryParse accepts, so "1,x,3" yields [1,3].
        /// </summary>
        public static List<int> Split(string numberString,char split) {
            List<int> result = new List<int>();
            string[] numbers = numberString.Split(split);
            int number = 0;
            for (int i = 0; i < numbers.Count(); i++)
            {
                if (int.TryParse(numbers[i], out number))
                {
                    result.Add(number);
                }
                else {
                    new Exception("Parse int array error!");
                }
            }
            return result;
        }

        /// <summary>
        /// Needs at least one element, because the last one is appended outside the loop. [3,7,12]
        /// with ',' gives "3,7,12", with no trailing separator.
        /// </summary>
        public static string DeSplit(IEnumerable<int> numberList, char split)
        {
            StringBuilder sd = new StringBuilder();
            List<int> numbers = numberList.ToList();
            int i = 0;
            for (; i < numbers.Count() - 1; i++)
            {
                sd.AppendFormat(string.Format("{0}{1}",numbers[i],split));
            }
            sd.Append(numbers[i]);
            return sd.ToString();
        }

        /// <summary>
        /// Returns len items starting at index, and throws when index + len exceeds the count. For
        /// example, seven numbers with index 0 and len 5 give the first five.
        /// </summary>
        public static List<int> CopyTo(IEnumerable<int> arr,int index,int len) {
            List<int> result = new List<int>();
            if (index + len > arr.Count()) {
                throw new Exception("out length.");
            }
            for (int i = index; i < (len + index); i++)
            {
                result.Add(arr.ToArray()[i]);
            }
            return result;
        }

        /// <summary>
        /// Keeps the items of arr1 that arr2 lacks, in arr1 order and with duplicates kept. For
        /// example, 1 to 15 minus [2,5,9] leaves twelve numbers.
        /// </summary>
        public static List<int> DiffPart(List<int> arr1,List<int> arr2) {
            List<int> result = new List<int>();
            for (int i = 0; i < arr1.Count(); i++)
            {
                if (!arr2.Contains(arr1[i]))
                {
                    result.Add(arr1[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// Joins each arr1 array with each arr2 array, with arr1 as the outer loop, giving count1 ×
        /// count2 arrays. With withSort, [1,4] and [2] give [1,2,4]. An empty side makes it return
        /// the other list object itself.
        /// </summary>
        public static List<int[]> DescartesCollection(List<int[]> arr1,List<int[]> arr2,bool withSort=true) {
            List<int[]> result = new List<int[]>();

            var count1 = arr1.Count();
            var count2 = arr2.Count();

            if (count1 == 0) {
                return arr2;
            }
            if (count2 == 0) {
                return arr1;
            }
            for (int i = 0; i < count1; i++)
            {
                for (int j = 0; j < count2; j++)
                {
                    var concat = arr1[i].Concat(arr2[j]).ToList();
                    if (withSort) {
                        concat.Sort();
                    }
                    result.Add(concat.ToArray());
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the single-array DeSplit to each array and keeps the list order.
        /// </summary>
        public static List<string> DeSplit(List<int[]> numberList,char split) {
            List<string> result = new List<string>();
            foreach (var arr in numberList)
            {
                result.Add(DeSplit(arr,split));
            }
            return result;
        }
    }
}
