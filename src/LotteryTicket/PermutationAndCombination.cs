/*
 * Lists the combinations and permutations of an array by recursion over index positions.
 * Combinations fill an index buffer from the last slot down and copy out the chosen elements.
 * Permutations swap elements into place and then swap them back, so the input array ends
 * unchanged. GetPermutation(t, n) permutes each n-element combination.
 */
using System;
using System.Collections.Generic;

namespace LotteryTick
{
    public class PermutationAndCombination<T>
    {
        public static void Swap(ref T a, ref T b)
        {
            T temp = a;
            a = b;
            b = temp;
        }

        //组合算法
        //m为数组下标
        //n为元素总数量
        private static void GetCombination(ref List<T[]> list, T[] t, int n, int m, int[] b, int M)
        {
            // Slot m-1 takes each index from n-1 down to m-1, and the lower slots pick only
            // smaller indices, so each tuple keeps array order with no repeats. For [a,b,c,d] and
            // M = 2 the output is (c,d),(b,d),(a,d),(b,c),(a,c),(a,b).
            for (int i = n; i >= m; i--)
            {
                b[m - 1] = i - 1;
                if (m > 1)
                {
                    GetCombination(ref list, t, i - 1, m - 1, b, M);
                }
                else
                {
                    if (list == null)
                        list = new List<T[]>();

                    // The index buffer is shared by all branches, so the chosen elements are
                    // copied into a fresh array before being stored.
                    T[] temp = new T[M];
                    for (int k = 0; k < b.Length; k++)
                    {
                        temp[k] = t[b[k]];
                    }
                    list.Add(temp);
                }
            }
        }

        private static void GetPermutation(ref List<T[]> list, T[] t, int startIndex, int endIndex)
        {
            // Each leaf copies t, because later swaps keep changing it.
            if (startIndex == endIndex)
            {
                if (list == null)
                {
                    list = new List<T[]>();
                }
                T[] temp = new T[t.Length];
                t.CopyTo(temp, 0);
                list.Add(temp);
            }
            else
            {
                for (int i = startIndex; i <= endIndex; i++)
                {
                    // Swapping back restores the order for the next i. Positions outside
                    // startIndex to endIndex never move but are part of each copy. The output
                    // count is (endIndex - startIndex + 1)!.
                    Swap(ref t[startIndex], ref t[i]);
                    GetPermutation(ref list, t, startIndex + 1, endIndex);
                    Swap(ref t[startIndex], ref t[i]);
                }
            }
        }

        /// <summary>
        /// 排列算法
        /// </summary>
        /// <param name="t">待排列的数组</param>
        /// <param name="startIndex">开始下标 </param>
        /// <param name="endIndex">结束下标</param>
        /// <returns>排列结果</returns>
        public static List<T[]> GetPermutation(T[] t, int startIndex, int endIndex)
        {
            // Returns null when the range leaves the array, and an empty list when the start is
            // above the end. The caller's array is the working buffer during the call.
            if (startIndex < 0 || endIndex > t.Length - 1)
            {
                return null;
            }
            List<T[]> list = new List<T[]>();
            GetPermutation(ref list, t, startIndex, endIndex);
            return list;
        }

        /// <summary>
        /// 列举数组中所有元素的全排列
        /// </summary>
        /// <param name="t">待排列的数据</param>
        /// <returns>排列结果</returns>
        public static List<T[]> GetPermutation(T[] t)
        {
            // An empty array gives endIndex -1, which passes the range check and yields an empty
            // list.
            return GetPermutation(t, 0, t.Length - 1);
        }

        /// <summary>
        /// 从数组中取n个元素，并把它们的所有排列方式列举出来
        /// </summary>
        /// <param name="t"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static List<T[]> GetPermutation(T[] t, int n)
        {
            // Gives C(t.Length, n) × n! arrays, for example 20 × 6 = 120 for six items and n = 3.
            // It returns null when n exceeds the length and an empty list when n ≤ 0. Each
            // combination is a fresh array, so t is untouched.
            if (n > t.Length)
            {
                return null;
            }
            List<T[]> list = new List<T[]>();
            List<T[]> temp = GetCombination(t, n);
            for (int i = 0; i < temp.Count; i++)
            {
                List<T[]> currentList = new List<T[]>();
                GetPermutation(ref currentList, temp[i], 0, n - 1);
                list.AddRange(currentList);
            }
            return list;
        }

        /// <summary>
        /// 求组合数 时间复杂度:O(2^N)
        /// </summary>
        /// <param name="t">待求数组</param>
        /// <param name="n">不重复的组合长度</param>
        /// <returns></returns>
        public static List<T[]> GetCombination(T[] t, int n)
        {
            List<T[]> list = new List<T[]>();
            // n ≤ 0 gives an empty list, while n above the length gives null.
            if (n > 0)
            {
                if (t.Length < n)
                    return null;
                int[] temp = new int[n];
                GetCombination(ref list, t, t.Length, n, temp, n);
            }
            return list;
        }
    }
}
