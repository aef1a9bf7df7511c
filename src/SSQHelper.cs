/*
 * Enumerates every ticket of a six-from-33 red plus one-from-16 blue draw and builds, for a drawn
 * number, the tickets that match it at each prize tier. AllChance writes the full enumeration to a
 * text file. GetWinNumbersOfOneTime calls the tier methods First through Sixth, from tier 1 up to
 * a requested tier, and keys their results by tier. Each tier method splits number into six reds
 * and one blue and picks matched and unmatched balls with PermutationAndCombination. It crosses
 * those picks with Helper and returns each ticket as a string. The static redBlock and blueBlock
 * arrays are the shared ball pools every tier method reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sunny.DB;
using System.IO;

namespace LotteryTick
{
    public class SSQHelper
    {
        /// <summary>
        /// Red pool holding 1 through 33. Each tier method passes a fresh list of it, together with
        /// the drawn reds, to DiffPart to get the pool of non-matching reds.
        /// </summary>
        public static int[] redBlock = new int[33] { 1, 2, 03, 04, 05, 06, 07, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33 };
        /// <summary>
        /// Blue pool holding 1 through 16, used the same way for the single blue ball.
        /// </summary>
        public static int[] blueBlock = new int[16] { 1, 2, 03, 04, 05, 06, 07, 8, 9, 10, 11, 12, 13, 14, 15, 16 };

        /// <summary>
        /// 计算所有双色球
        /// </summary>
        public static void AllChance()
        {
            // WriteAllText replaces any existing file in the working directory with just this
            // header, so each run starts fresh before the appends below.
            string title = "I_ID\tTI_NUMBER1\tTI_NUMBER2\tTI_NUMBER3\tTI_NUMBER4\tTI_NUMBER5\tTI_NUMBER6\tTI_NUMBER7" + "\r\n";
            System.IO.File.WriteAllText("ssq_all_chance.txt", title);

            // Row counter. The loops produce C(33,6) × 16 = 1,107,568 × 16 = 17,721,088 rows,
            // numbered from 1.
            long index = 0;
            StringBuilder vBuilder = new StringBuilder();
            //1~33 6
            for (int n1 = 1; n1 <= 28; n1++)
            {
                // Each red is strictly greater than the one before, so every set of six distinct
                // reds appears exactly once in ascending order. The upper bounds 28 to 33 leave
                // room for the reds still to come; for example, n1 stops at 28 because n2 to n6
                // then need 29 to 33.
                for (int n2 = n1 + 1; n2 <= 29; n2++)
                {
                    for (int n3 = n2 + 1; n3 <= 30; n3++)
                    {
                        for (int n4 = n3 + 1; n4 <= 31; n4++)
                        {
                            for (int n5 = n4 + 1; n5 <= 32; n5++)
                            {
                                for (int n6 = n5 + 1; n6 <= 33; n6++)
                                {
                                    // Every red set is paired with all 16 blues, so the first rows
                                    // are 1 1 2 3 4 5 6 1, then 2 1 2 3 4 5 6 2, and so on up to
                                    // index 16 with blue 16.
                                    for (int n7 = 1; n7 <= 16; n7++)
                                    {
                                        index++;
                                        vBuilder.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", index, n1, n2, n3, n4, n5, n6, n7));
                                    }
                                }
                            }
                        }
                    }
                    // The buffer is flushed and replaced after each n2 value, so it holds only the
                    // rows of one (n1, n2) pair. The largest batch is n1=1, n2=2: C(31,4) × 16 =
                    // 31,465 × 16 = 503,440 rows.
                    System.IO.File.AppendAllText("ssq_all_chance.txt", vBuilder.ToString());
                    vBuilder = new StringBuilder();
                }
            }
        }

        /// <summary>
        /// 获取双色球比较结果 key 级别数  value 描述
        /// </summary>
        /// <param name="number"></param>
        /// <param name="fromLevel">从几等奖级开始比</param>
        /// <returns>key 级别数  value 描述</returns>
        public static Dictionary<int, string[]> GetWinNumbersOfOneTime(int[] number, int fromLevel)
        {
            // Keys are tier numbers starting at 1; values are the strings from the matching tier
            // method.
            Dictionary<int, string[]> mDic = new Dictionary<int, string[]>();
            // fromLevel of 6 or more includes all six tiers. From 5 down to 2, the branches
            // include tiers 1 through fromLevel; for example, fromLevel 3 gives keys 1, 2 and 3.
            if (fromLevel >= 6)
            {
                mDic.Add(1, First(number));
                mDic.Add(2, Second(number));
                mDic.Add(3, Third(number));
                mDic.Add(4, Fouth(number));
                mDic.Add(5, Fifth(number));
                mDic.Add(6, Sixth(number));
            }
            else
                if (fromLevel == 5)
                {
                    mDic.Add(1, First(number));
                    mDic.Add(2, Second(number));
                    mDic.Add(3, Third(number));
                    mDic.Add(4, Fouth(number));
                    mDic.Add(5, Fifth(number));
                }
                else
                    if (fromLevel == 4)
                    {
                        mDic.Add(1, First(number));
                        mDic.Add(2, Second(number));
                        mDic.Add(3, Third(number));
                        mDic.Add(4, Fouth(number));
                    }
                    else
                        if (fromLevel == 3)
                        {
                            mDic.Add(1, First(number));
                            mDic.Add(2, Second(number));
                            mDic.Add(3, Third(number));
                        }
                        else
                            if (fromLevel == 2)
                            {
                                mDic.Add(1, First(number));
                                mDic.Add(2, Second(number));
                            }
            // This test sits outside the else chain but only fires for values no branch above
            // takes. So fromLevel of 1, 0 or any negative yields key 1 alone, and no key is added
            // twice.
            if (fromLevel <= 1)
                mDic.Add(1, First(number));
            return mDic;
        }

        /// <summary>
        /// 一等奖
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string[] First(int[] number)
        {
            //红
            List<int> mList_First_1 = Helper.CopyTo(number, 0, 6);
            // The CopyTo calls ask for offset 0, count 6 and offset 6, count 1, so number is read
            // as six reds followed by the blue and needs at least seven entries. mOther1 is built
            // from redBlock and the drawn reds and supplies the red slots that do not match.
            List<int> mOther1 = Helper.DiffPart(redBlock.ToList(), mList_First_1);

            //蓝
            List<int> mList_First_2 = Helper.CopyTo(number, 6, 1);
            List<int> mOther2 = Helper.DiffPart(blueBlock.ToList(), mList_First_2);

            ///================================= 6
            int red_M = 6;//6
            // Tier 1 takes all six drawn reds and the drawn blue, with nothing from the other
            // pools. Deriving the other counts as 6 - red_M and 1 - blue_M keeps every ticket at
            // six reds and one blue.
            int blue_M = 1;
            int otherRed_M = 6 - red_M;
            int otherBlue_M = 1 - blue_M;

            //红球 组合
            List<int[]> mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            List<int[]> mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            List<int[]> mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            List<int[]> mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            // Red picks and blue picks are each crossed first and then crossed with each other,
            // giving one entry per pairing of a red choice with a blue choice.
            List<int[]> mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            List<int[]> mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            List<int[]> mHierarcy = Helper.DescartesCollection(mMix1, mMix2, false);
            // Each int array is turned into one string through Helper.DeSplit, with ',' passed as
            // the separator argument.
            return Helper.DeSplit(mHierarcy, ',').ToArray();
        }

        /// <summary>
        /// 二等奖
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string[] Second(int[] number)
        {
            //红
            List<int> mList_First_1 = Helper.CopyTo(number, 0, 6);
            List<int> mOther1 = Helper.DiffPart(redBlock.ToList(), mList_First_1);

            //蓝
            List<int> mList_First_2 = Helper.CopyTo(number, 6, 1);
            List<int> mOther2 = Helper.DiffPart(blueBlock.ToList(), mList_First_2);

            ///================================= 6
            int red_M = 6;//6
            // Tier 2 keeps all six drawn reds but no drawn blue, so otherBlue_M is 1 and the blue
            // comes from the blue pool built from blueBlock. If that pool holds the 15 other
            // blues, this tier lists 15 tickets.
            int blue_M = 0;
            int otherRed_M = 6 - red_M;
            int otherBlue_M = 1 - blue_M;

            //红球 组合
            List<int[]> mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            List<int[]> mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            List<int[]> mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            List<int[]> mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            List<int[]> mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            List<int[]> mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            List<int[]> mHierarcy = Helper.DescartesCollection(mMix1, mMix2, false);
            return Helper.DeSplit(mHierarcy, ',').ToArray();
        }

        /// <summary>
        /// 三等奖
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string[] Third(int[] number)
        {
            //红
            List<int> mList_First_1 = Helper.CopyTo(number, 0, 6);
            List<int> mOther1 = Helper.DiffPart(redBlock.ToList(), mList_First_1);

            //蓝
            List<int> mList_First_2 = Helper.CopyTo(number, 6, 1);
            List<int> mOther2 = Helper.DiffPart(blueBlock.ToList(), mList_First_2);

            ///================================= 5
            int red_M = 5;//5
            // Tier 3 is five drawn reds, one other red and the drawn blue. If GetCombination
            // yields every subset and 27 other reds remain, that is 6 × 27 = 162 tickets.
            int blue_M = 1;
            int otherRed_M = 6 - red_M;
            int otherBlue_M = 1 - blue_M;

            //红球 组合
            List<int[]> mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            List<int[]> mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            List<int[]> mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            List<int[]> mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            List<int[]> mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            List<int[]> mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            List<int[]> mHierarcy = Helper.DescartesCollection(mMix1, mMix2, false);
            return Helper.DeSplit(mHierarcy, ',').ToArray();
        }

        /// <summary>
        /// 四等奖
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string[] Fouth(int[] number)
        {
            //红
            List<int> mList_First_1 = Helper.CopyTo(number, 0, 6);
            List<int> mOther1 = Helper.DiffPart(redBlock.ToList(), mList_First_1);

            //蓝
            List<int> mList_First_2 = Helper.CopyTo(number, 6, 1);
            List<int> mOther2 = Helper.DiffPart(blueBlock.ToList(), mList_First_2);

            ///================================= 5
            //红球 组合
            int red_M = 5;//5
            // Tier 4 joins two patterns: five drawn reds with a non-drawn blue here, then four
            // drawn reds with the drawn blue below.
            int blue_M = 0;
            int otherRed_M = 6 - red_M;
            int otherBlue_M = 1 - blue_M;
            List<int[]> mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            List<int[]> mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            List<int[]> mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            List<int[]> mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            List<int[]> mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            List<int[]> mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            List<int[]> mHierarcy = Helper.DescartesCollection(mMix1, mMix2, false);

            ///================================= 4
            //红球 组合
            red_M = 4;//4
            blue_M = 1;
            otherRed_M = 6 - red_M;
            otherBlue_M = 1 - blue_M;
            mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            // AddRange appends the second pattern, so the 5+0 tickets come before the 4+1 tickets.
            // Under the same pool sizes that is 6×27×15 = 2,430 tickets, then 15×351 = 5,265.
            mHierarcy.AddRange(Helper.DescartesCollection(mMix1, mMix2, false));
            return Helper.DeSplit(mHierarcy, ',').ToArray();
        }

        /// <summary>
        /// 五等奖
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string[] Fifth(int[] number)
        {
            //红
            List<int> mList_First_1 = Helper.CopyTo(number, 0, 6);
            List<int> mOther1 = Helper.DiffPart(redBlock.ToList(), mList_First_1);

            //蓝
            List<int> mList_First_2 = Helper.CopyTo(number, 6, 1);
            List<int> mOther2 = Helper.DiffPart(blueBlock.ToList(), mList_First_2);

            ///================================= 4
            int red_M = 4;//4
            // Tier 5 is four drawn reds plus two other reds with a non-drawn blue. It is followed
            // below by three drawn reds plus three others with the drawn blue.
            int blue_M = 0;
            int otherRed_M = 6 - red_M;
            int otherBlue_M = 1 - blue_M;

            //红球 组合
            List<int[]> mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            List<int[]> mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            List<int[]> mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            List<int[]> mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            List<int[]> mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            List<int[]> mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            List<int[]> mHierarcy = Helper.DescartesCollection(mMix1, mMix2, false);

            ///================================= 3
            red_M = 3;//3
            blue_M = 1;
            otherRed_M = 6 - red_M;
            otherBlue_M = 1 - blue_M;

            //红球 组合
            mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            // Same append order as Fouth: the 4+0 tickets come first, then the 3+1 tickets.
            mHierarcy.AddRange(Helper.DescartesCollection(mMix1, mMix2, false));
            return Helper.DeSplit(mHierarcy, ',').ToArray();
        }
        /// <summary>
        /// 六等奖
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string[] Sixth(int[] number)
        {
            //红
            List<int> mList_First_1 = Helper.CopyTo(number, 0, 6);
            List<int> mOther1 = Helper.DiffPart(redBlock.ToList(), mList_First_1);

            //蓝
            List<int> mList_First_2 = Helper.CopyTo(number, 6, 1);
            List<int> mOther2 = Helper.DiffPart(blueBlock.ToList(), mList_First_2);

            //==================================== 2
            int red_M = 2;//2
            // Tier 6 collects three patterns in order, all with the drawn blue: two drawn reds,
            // then one, then none. The rest of the six reds come from the other pool.
            int blue_M = 1;
            int otherRed_M = 6 - red_M;
            int otherBlue_M = 1 - blue_M;

            //红球 组合
            List<int[]> mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            List<int[]> mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            List<int[]> mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            List<int[]> mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            List<int[]> mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            List<int[]> mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);
            List<int[]> mHierarcy = Helper.DescartesCollection(mMix1, mMix2, false);

            //==================================== 1
            red_M = 1;//1
            blue_M = 1;
            otherRed_M = 6 - red_M;
            otherBlue_M = 1 - blue_M;

            //红球 组合
            mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);

            // The one-drawn-red tickets follow the two-drawn-red ones; red_M of 1 needs otherRed_M
            // of 5.
            mHierarcy.AddRange(Helper.DescartesCollection(mMix1, mMix2, false));
            //==================================== 0
            red_M = 0;//0
            // With red_M 0, all six reds come from the other pool. If a count of 0 yields one
            // empty subset and 27 other reds remain, that is C(27,6) = 296,010 tickets.
            blue_M = 1;
            otherRed_M = 6 - red_M;
            otherBlue_M = 1 - blue_M;
            //红球 组合
            mGroup1 = PermutationAndCombination<int>.GetCombination(mList_First_1.ToArray(), red_M);
            mGroup2 = PermutationAndCombination<int>.GetCombination(mOther1.ToArray(), otherRed_M);
            //蓝球 组合
            mGroup3 = PermutationAndCombination<int>.GetCombination(mList_First_2.ToArray(), blue_M);
            mGroup4 = PermutationAndCombination<int>.GetCombination(mOther2.ToArray(), otherBlue_M);

            mMix1 = Helper.DescartesCollection(mGroup1, mGroup2, true);
            mMix2 = Helper.DescartesCollection(mGroup3, mGroup4, false);

            mHierarcy.AddRange(Helper.DescartesCollection(mMix1, mMix2, false));
            // Result order is 2+1, then 1+1, then 0+1. Under the same assumptions the total is
            // 263,250 + 484,380 + 296,010 = 1,043,640 strings.
            return Helper.DeSplit(mHierarcy, ',').ToArray();
        }
    }
}
