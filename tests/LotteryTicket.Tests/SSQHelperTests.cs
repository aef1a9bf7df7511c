/*
 * Checks SSQHelper's prize grouping for one fixed draw. It also checks PermutationAndCombination's
 * result sizes and its null result when k exceeds n, and the edge cases of Helper.CopyTo and
 * Helper.DescartesCollection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LotteryTick;
using Xunit;

namespace LotteryTicket.Tests
{
    public class SSQHelperTests
    {
        /// <summary>
        /// Six red numbers followed by the blue number 9.
        /// </summary>
        static int[] draw = new int[] { 3, 8, 15, 21, 27, 33, 9 };

        [Fact]
        public void WinNumbersOfOneTimeByLevel()
        {
            var all = SSQHelper.GetWinNumbersOfOneTime(draw, 6);
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, all.Keys.OrderBy(k => k));
            // Distinct counts per level, where the draw has 27 other reds and 15 other blues:
            // level 3 is 5 reds plus the blue, 6 × 27 = 162. Level 4 is 5 reds without the blue
            // (162 × 15 = 2430) plus 4 reds with the blue (15 × 351 = 5265), giving 7695.
            Assert.Equal(new[] { 1, 15, 162, 7695, 137475, 1043640 }, all.OrderBy(k => k.Key).Select(k => k.Value.Distinct().Count()));
            // Level 1 holds only the draw itself, written as comma-joined reds then blue.
            Assert.Equal(new[] { "3,8,15,21,27,33,9" }, all[1]);

            //CPHelper.AddHistoryHit 只取 1~5 等奖
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, SSQHelper.GetWinNumbersOfOneTime(draw, 5).Keys.OrderBy(k => k));
        }

        [Fact]
        public void CombinationAndPermutation()
        {
            int[] arr = new int[] { 1, 2, 3, 4, 5, 6 };
            var combination = PermutationAndCombination<int>.GetCombination(arr, 3);
            // Each combination is sorted before joining, so 6 choose 3 gives 20 distinct sets.
            Assert.Equal(20, combination.Select(p => string.Join(",", p.OrderBy(n => n))).Distinct().Count());
            var permutation = PermutationAndCombination<int>.GetPermutation(arr, 3);
            Assert.Equal(120, permutation.Select(p => string.Join(",", p)).Distinct().Count());
            Assert.Null(PermutationAndCombination<int>.GetCombination(arr, 7));
            Assert.Null(PermutationAndCombination<int>.GetPermutation(arr, 7));
        }

        [Fact]
        public void HelperCopyToAndDescartes()
        {
            // Assert.Throws needs exactly System.Exception here, not a subclass.
            Assert.Throws<Exception>(() => Helper.CopyTo(draw, 5, 3));
            var side = new List<int[]> { new[] { 1 }, new[] { 2 } };
            // When either list is empty, the other list is returned as the result.
            Assert.Equal(side, Helper.DescartesCollection(new List<int[]>(), side));
            Assert.Equal(side, Helper.DescartesCollection(side, new List<int[]>()));
        }
    }
}
