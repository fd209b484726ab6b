/*
 * Computes pattern attributes for five-digit codes and filters the whole code space by digit
 * patterns at chosen positions. 添加任五星号码 fills the shared static list 五星号码 with all 100,000
 * five-digit codes and runs 缩水号码属性 on each one to set sums, differences, span, residue string,
 * shape, parity/size/prime patterns, run flags and distinct-digit data. 添加任四星号码 fills 四星号码 with
 * 10,000 four-digit codes and sets none of those attributes. The 拼接 methods walk one of these
 * static lists and keep each code whose digit pairs, triples or quads appear in caller-supplied
 * lists, so the matching 添加 method must run first. The 转 helpers map one digit to a one-character
 * class using the static digit tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 五星缩水.bean;
using System.Text.RegularExpressions;

namespace 五星缩水
{
    /// <summary>
    /// All members are static, so the three lists below are shared by every caller in the process.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Empty until 添加任五星号码 replaces it with the 100,000-entry list; the five-star 拼接 methods
        /// return an empty list before that call.
        /// </summary>
        public static List<综合> 五星号码 = new List<综合>();
        /// <summary>
        /// Empty until 添加任四星号码 replaces it with the 10,000-entry list that the four-star 拼接 methods
        /// iterate.
        /// </summary>
        public static List<综合> 四星号码 = new List<综合>();
        public static List<string> 五星组选 = new List<string>();

        /// <summary>
        /// Used by 转质合; this pair and each pair below split 0–9 into two disjoint sets of five, so
        /// every digit 0–9 falls in exactly one set and any other value gets null.
        /// </summary>
        public static int[] 质数 = { 1, 2, 3, 5, 7 };
        public static int[] 合数 = { 0, 4, 6, 8, 9 };

        /// <summary>
        /// Used by 转大小: 5–9 map to 大 and 0–4 to 小.
        /// </summary>
        public static int[] 大数 = { 5, 6, 7, 8, 9 };
        public static int[] 小数 = { 0, 1, 2, 3, 4 };

        /// <summary>
        /// Used by 转奇偶.
        /// </summary>
        public static int[] 奇数 = { 1, 3, 5, 7, 9 };
        public static int[] 偶数 = { 0, 2, 4, 6, 8 };

        /// <summary>
        /// Runs of consecutive digits that wrap from 9 back to 0, so "90", "901" and "90123" also
        /// count as runs; the 连 checks only test whether each digit of a run appears somewhere in
        /// PlayOpenCode, not where or in what order.
        /// </summary>
        public static string[] 二连组合 =
            {"01","12","23","34","45","56","67","78","89","90"};
        public static string[] 三连组合 =
            {"012","123","234","345","456","567","678","789","890","901"};
        public static string[] 四连组合 =
            {"0123","1234","2345","3456","4567","5678","6789","7890","8901","9012"};
        public static string[] 五连组合 =
            {"01234","12345","23456","34567","45678","56789","67890","78901","89012","90123"};
 
        /// <summary>
        /// 冒泡排序
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int[] BubbleSort(int[] list)
        {
            //冒泡法                                
            for (int i = 0; i < list.Length; i++)
            {
                // The inner loop starts at i and swaps whenever a later element is smaller, so
                // after pass i the smallest remaining value sits at index i; the array is sorted
                // ascending in place and that same array is returned. Example {3,1,2}: pass 0
                // gives {1,3,2}, pass 1 gives {1,2,3}.
                for (int j = i; j < list.Length; j++)
                {
                    if (list[i] > list[j])
                    {
                        //从小到大排序 
                        int c = list[i];
                        list[i] = list[j];
                        list[j] = c;
                    }
                }
            }
            //返回 
            return list;
        }
        /// <summary>
        /// 是否命中
        /// </summary>
        /// <param name="fourTj">tj枚举</param>
        /// <param name="tjType">开奖结果的号码出现在号码池的次数</param>
        /// <param name="openCode">开奖结果数组</param>
        /// <returns></returns>
        public static string persistTwo(int[] fourTj,int[] tjType,int[] openCode)
        {
            // j counts every (fourTj, openCode) pair with equal values, so a value repeated in
            // either array is counted once per repetition.
            int j = 0;
            for(int i=0;i<fourTj.Length;i++)
            {
                for (int ii = 0; ii < openCode.Length; ii++)
                {
                    if (fourTj[i] == openCode[ii])
                    {
                        j++;
                    }
                }
            }
            // Returns 对 when the count equals any entry of tjType and 错 otherwise; an empty tjType
            // always gives 错. Example: fourTj {1,2}, openCode {1,1,3,4,5}, tjType {2,3} gives j =
            // 2 and 对.
            for (int i = 0; i < tjType.Length; i++)
            {
                if (j == tjType[i])
                {
                    return "对";
                }
            }
            return "错";
        }

        /// <summary>
        /// Fills every derived attribute of obj from its five position digits and returns the same
        /// object. Order matters: Cha1..Cha10 feed Num差, 跨度 and AC值; Num和值 must exist before 和值尾;
        /// PlayOpenCode must be copied before 路数识别 and the run checks read it; 五连 down to 二连 run
        /// longest first because each shorter check is skipped once a longer flag is set; 不连 reads
        /// all four flags, so it must come after them.
        /// </summary>
        public static 综合 缩水号码属性(综合 obj)
        {
            // One sum for each of the ten unordered pairs of the five positions.
            obj.He1 = obj.Unit + obj.Ten;
            obj.He2 = obj.Unit + obj.Hundred;
            obj.He3 = obj.Unit + obj.Thousand;
            obj.He4 = obj.Unit + obj.Million;
            obj.He5 = obj.Ten + obj.Hundred;
            obj.He6 = obj.Ten + obj.Thousand;
            obj.He7 = obj.Ten + obj.Million;
            obj.He8 = obj.Hundred + obj.Thousand;
            obj.He9 = obj.Hundred + obj.Million;
            obj.He10 = obj.Thousand + obj.Million;
            // Absolute differences for the same ten pairs, in the same order as He1..He10.
            obj.Cha1 = Math.Abs(obj.Unit - obj.Ten);
            obj.Cha2 = Math.Abs(obj.Unit - obj.Hundred);
            obj.Cha3 = Math.Abs(obj.Unit - obj.Thousand);
            obj.Cha4 = Math.Abs(obj.Unit - obj.Million);
            obj.Cha5 = Math.Abs(obj.Ten - obj.Hundred);
            obj.Cha6 = Math.Abs(obj.Ten - obj.Thousand);
            obj.Cha7 = Math.Abs(obj.Ten - obj.Million);
            obj.Cha8 = Math.Abs(obj.Hundred - obj.Thousand);
            obj.Cha9 = Math.Abs(obj.Hundred - obj.Million);
            obj.Cha10 = Math.Abs(obj.Thousand - obj.Million);
            obj.Num差 = new int[10] 
            {
                obj.Cha1,
                obj.Cha2,
                obj.Cha3,
                obj.Cha4,
                obj.Cha5,
                obj.Cha6,
                obj.Cha7,
                obj.Cha8,
                obj.Cha9,
                obj.Cha10
            };
            obj.PlayOpenCode = obj.Opencode;
            obj.Num和值 = obj.Unit + obj.Ten + obj.Hundred + obj.Thousand + obj.Million;
            obj.Num和值尾 = 和值尾(obj);
            obj.Num跨度 = 跨度(obj);
            obj.Num路数 = 路数识别(obj);
            // Each of these writes its results onto obj instead of returning them.
            形态(obj);
            质合(obj);
            奇偶(obj);
            大小(obj);
            五连(obj);
            四连(obj);
            三连(obj);
            二连(obj);
            不连(obj);
            胆码(obj);
            AC值(obj);
            // Runs last because BubbleSort reorders the array it is given in place, while 形态 reads
            // Num号码 by index and 胆码 keeps first-seen order.
            组选胆码(obj);
            return obj;
        }
        /// <summary>
        /// 和值尾
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int 和值尾(综合 obj)
        {
            // Five digits sum to 0..45, so taking off the largest matching multiple of ten leaves
            // the last digit of the sum; e.g. 37 takes the >= 30 branch and gives 7, and 40 gives
            // 0.
            if (obj.Num和值 >= 40)
                return obj.Num和值 - 40;
            else if (obj.Num和值 >= 30)
                return obj.Num和值 - 30; 
            else if (obj.Num和值 >= 20)
                return obj.Num和值 - 20;
            else if (obj.Num和值 >= 10)
                return obj.Num和值 - 10;
            else if (obj.Num和值 < 10)
                return obj.Num和值;
            else
                return 0;
        }
        /// <summary>
        /// 跨度
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int 跨度(综合 obj)
        {
            // The largest absolute difference over all ten pairs equals the largest digit minus
            // the smallest; e.g. digits 3,8,1,5,5 give 8 - 1 = 7. The Cha fields must already be
            // set.
            return new List<int> 
            {
                obj.Cha1,
                obj.Cha2,
                obj.Cha3,
                obj.Cha4,
                obj.Cha5,
                obj.Cha6,
                obj.Cha7,
                obj.Cha8,
                obj.Cha9,
                obj.Cha10
            }.Max();
        }
        /// <summary>
        /// 路数识别
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string 路数识别(综合 obj)
        {
            int i0total = 0;
            int i1total = 0;
            int i2total = 0;
            // Residue classes mod 3: 0,3,6,9 map to 0, 1,4,7 to 1, and 2,5,8 to 2.
            string[] n0 = { "0", "3", "6", "9" };
            string[] n1 = { "1", "4", "7" };
            string[] n2 = { "2", "5", "8" };
            string s = "";
            // Adds one output character for each digit character of PlayOpenCode, in order; any
            // other character, such as a separator, matches no set and adds nothing. Example
            // "37215" gives "01212".
            for (int i = 0; i < obj.PlayOpenCode.Length; i++)
            {
                if (n0.Contains(obj.PlayOpenCode.Substring(i, 1)))
                {
                    s = s.Trim() + 0.ToString();
                    i0total++;
                }

                if (n1.Contains(obj.PlayOpenCode.Substring(i, 1)))
                {
                    s = s.Trim() + 1.ToString();
                    i1total++;
                }

                if (n2.Contains(obj.PlayOpenCode.Substring(i, 1)))
                {
                    s = s.Trim() + 2.ToString();
                    i2total++;
                }
            }
            return s;
        }
        /// <summary>
        /// 形态识别
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static void 形态(综合 obj)
        {
            // Reads indexes 0..4 directly, so Num号码 must hold at least five values.
            int[] nums = obj.Num号码;
            int e = 0;
            // For up-hill, values may never rise from index 0 to index 4, and index 4 must be
            // strictly below index 0, which rules out all-equal codes; down-hill is the mirror
            // case. Both flags are only ever set to true here.
            if (nums[4] <= nums[3] && nums[3] <= nums[2] && nums[2] <= nums[1] && nums[1] <= nums[0] && nums[4] < nums[0])
                obj.Num上山号 = true;

            if (nums[4] >= nums[3] && nums[3] >= nums[2] && nums[2] >= nums[1] && nums[1] >= nums[0] && nums[4] > nums[0])
                obj.Num下山号 = true;

            // e counts equal pairs among the ten index pairs: a pair adds 1, a triple 3, a quad 6
            // and all five equal 10.
            if (nums[0] == nums[1])
                e++;
            if (nums[0] == nums[2])
                e++;
            if (nums[0] == nums[3])
                e++;
            if (nums[0] == nums[4])
                e++;

            if (nums[1] == nums[2])
                e++;
            if (nums[1] == nums[3])
                e++;
            if (nums[1] == nums[4])
                e++;

            if (nums[2] == nums[3])
                e++;
            if (nums[2] == nums[4])
                e++;

            if (nums[3] == nums[4])
                e++;

            // The seven counts that five values can produce map one-to-one onto the seven shapes;
            // e.g. 3,3,8,8,1 has two equal pairs, so e = 2 and AABBC, and 3,3,3,8,8 has 3 + 1 = 4,
            // giving AAABB.
            if (e == 0)
                obj.Num形态 = "ABCDE";
            if (e == 6)
                obj.Num形态 = "AAAAB";
            if (e == 3)
                obj.Num形态 = "AAABC";
            if (e == 4)
                obj.Num形态 = "AAABB";
            if (e == 2)
                obj.Num形态 = "AABBC";
            if (e == 1)
                obj.Num形态 = "AABCD";
            if (e == 10)
                obj.Num形态 = "AAAAA";
        }
        /// <summary>
        /// 二连识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 二连(综合 obj)
        {
            // Skipped when a longer run is already flagged, so with the call order in 缩水号码属性 a
            // code gets only its longest run flag.
            Boolean flag = false;
            if(!obj.Num5连 && !obj.Num4连 && !obj.Num3连)
            {
                // Contains tests single characters anywhere in PlayOpenCode, so the two digits
                // need not be next to each other or in order; e.g. 9,4,4,6,0 matches "90" through
                // the wraparound pair.
                foreach(string i in 二连组合)
                {
                    if (obj.PlayOpenCode.Contains(i.Substring(0, 1))
                           && obj.PlayOpenCode.Contains(i.Substring(1, 1)))
                        flag = true;
                }
                if (flag)
                    obj.Num2连 = true;
            }
        }
        /// <summary>
        /// 三连识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 三连(综合 obj)
        {
            // Example 1,7,5,8,9 contains 7, 8 and 9 but no four-digit run, so only Num3连 is set.
            Boolean flag = false;
            if (!obj.Num5连 && !obj.Num4连)
            {
                foreach (string i in 三连组合)
                {
                    if (obj.PlayOpenCode.Contains(i.Substring(0, 1))
                           && obj.PlayOpenCode.Contains(i.Substring(1, 1))
                           && obj.PlayOpenCode.Contains(i.Substring(2, 1)))
                        flag = true;
                }
                if (flag)
                    obj.Num3连 = true;
            }
        }
        /// <summary>
        /// 四连识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 四连(综合 obj)
        {
            // Needs four distinct digits that form one run; only a five-digit run suppresses this
            // check.
            Boolean flag = false;
            if (!obj.Num5连)
            {
                foreach (string i in 四连组合)
                {
                    if (obj.PlayOpenCode.Contains(i.Substring(0, 1))
                           && obj.PlayOpenCode.Contains(i.Substring(1, 1))
                           && obj.PlayOpenCode.Contains(i.Substring(2, 1))
                           && obj.PlayOpenCode.Contains(i.Substring(3, 1)))
                        flag = true;
                }
                if (flag)
                    obj.Num4连 = true;
            }
        }
        /// <summary>
        /// 五连识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 五连(综合 obj)
        {
            // All five digits must be distinct and form one run, e.g. 8,0,9,1,2 matches "89012".
            Boolean flag = false;
            foreach (string i in 五连组合)
            {
                if (obj.PlayOpenCode.Contains(i.Substring(0, 1))
                       && obj.PlayOpenCode.Contains(i.Substring(1, 1))
                       && obj.PlayOpenCode.Contains(i.Substring(2, 1))
                       && obj.PlayOpenCode.Contains(i.Substring(3, 1))
                       && obj.PlayOpenCode.Contains(i.Substring(4, 1)))
                    flag = true;
            }
            if (flag)
                obj.Num5连 = true;
        }
        /// <summary>
        /// 不连识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 不连(综合 obj)
        {
            // Set only when none of the four run checks fired, so those checks must run first.
            if(!obj.Num2连 && !obj.Num3连 && !obj.Num4连 && !obj.Num5连)
            {
                obj.Num不连 = true;
            }
        }
        /// <summary>
        /// 奇偶识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 奇偶(综合 obj)
        {
            // Builds a five-character pattern from Million down to Unit, then stores the count of
            // 奇 as the ratio; e.g. 3,8,1,5,6 gives 奇偶奇奇偶 and 3. A digit outside 0–9 returns null,
            // which string concatenation treats as empty, so the pattern gets shorter.
            obj.Num奇偶 = 转奇偶(obj.Million) + 转奇偶(obj.Thousand) + 转奇偶(obj.Hundred) + 转奇偶(obj.Ten) + 转奇偶(obj.Unit);
            string x = obj.Num奇偶;
            Regex rc = new Regex("奇");
            obj.Num奇偶比 = rc.Matches(x).Count;
        }
        /// <summary>
        /// 大小识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 大小(综合 obj)
        {
            // Same scheme as 奇偶 with 大 for 5–9; e.g. 3,8,1,5,6 gives 小大小大大 and 3.
            obj.Num大小 = 转大小(obj.Million) + 转大小(obj.Thousand) + 转大小(obj.Hundred) + 转大小(obj.Ten) + 转大小(obj.Unit);
            string x = obj.Num大小;
            Regex rc = new Regex("大");
            obj.Num大小比 = rc.Matches(x).Count;
        }
        /// <summary>
        /// 质合识别
        /// </summary>
        /// <param name="obj"></param>
        public static void 质合(综合 obj)
        {
            // Same scheme using 质数, which contains 1; e.g. 3,8,1,5,6 gives 质合质质合 and 3.
            obj.Num质合 = 转质合(obj.Million) + 转质合(obj.Thousand) + 转质合(obj.Hundred) + 转质合(obj.Ten) + 转质合(obj.Unit);
            string x = obj.Num质合;
            Regex rc = new Regex("质");
            obj.Num质合比 = rc.Matches(x).Count;
        }
        /// <summary>
        /// Distinct digits of Num号码 in first-seen order, e.g. 3,3,8,1,8 gives {3,8,1}; the result
        /// holds between one and five values.
        /// </summary>
        public static void 胆码(综合 obj)
        {
            List<int> list = new List<int>();
            foreach(int i in obj.Num号码)
            {
                if(!list.Contains(i))
                    list.Add(i);
            }
            obj.Num胆码 = list.ToArray();
        }
        /// <summary>
        /// Counts the distinct values among the ten differences in Num差, counting zero when digits
        /// repeat; e.g. 1,2,3,4,5 has differences drawn from {1,2,3,4}, giving 4, and 0,0,0,0,0
        /// gives 1. Num差 must be filled first.
        /// </summary>
        public static void AC值(综合 obj)
        {
            List<int> list = new List<int>();
            foreach (int i in obj.Num差)
            {
                if (!list.Contains(i))
                    list.Add(i);
            }
            obj.NumAC = list.Count;
        }
        /// <summary>
        /// Joins the sorted digits, so every ordering of the same digits gives one key; e.g.
        /// 3,8,1,5,5 gives "13558". Reads list[0..4], so Num号码 needs at least five values.
        /// </summary>
        public static void 组选胆码(综合 obj)
        {
            int[] list = BubbleSort(obj.Num号码);
            obj.Num组选胆码 = list[0].ToString()+list[1].ToString()+list[2].ToString()+list[3].ToString()+list[4].ToString();
        }
        /// <summary>
        /// 任选四星
        /// </summary>
        public static void 添加任四星号码()
        {
            // Enumerates 0000 to 9999 in ascending order, 10,000 objects. The first comma field is
            // fixed at 0 and PlayOpenCode holds the bare four digits that the four-star filters
            // return; 缩水号码属性 is not called, so derived attributes stay as the constructor leaves
            // them.
            List<综合> list = new List<综合>();
            for (int a = 0; a <= 9; a++)
            {
                for (int b = 0; b <= 9; b++)
                {
                    for (int c = 0; c <= 9; c++)
                    {
                        for (int d = 0; d <= 9; d++)
                        {
                            综合 obj = new 综合("0," + a + "," + b + "," + c + "," + d);
                            obj.PlayOpenCode = a + "" + b + "" + c + "" + d + "";
                            list.Add(obj);
                        }
                    }
                }
            }
            // Replaces the shared list instead of appending to it, so repeat calls do not
            // duplicate entries.
            四星号码 = list;
        }
        /// <summary>
        /// 任选五星
        /// </summary>
        public static void 添加任五星号码()
        {
            // Enumerates 00000 to 99999, 100,000 objects, each with every attribute computed;
            // PlayOpenCode, which the filters return, is copied from Opencode inside 缩水号码属性.
            List<综合> list = new List<综合>();
            for (int a = 0; a <= 9; a++)
            {
                for (int b = 0; b <= 9; b++)
                {
                    for (int c = 0; c <= 9; c++)
                    {
                        for (int d = 0; d <= 9; d++)
                        {
                            for (int e = 0; e <= 9; e++)
                            {
                                综合 obj = new 综合(a + "," + b + "," + c + "," + d + "," + e + "");
                                缩水号码属性(obj);
                                list.Add(obj);
                            }
                        }
                    }
                }
            }

            // Replaces the shared list, as in the four-star version.
            五星号码 = list;
        }
        /// <summary>
        /// 二星的号码拼接四星
        /// </summary>
        /// <param name="二四星">key为1代表万千，2代表万百，3代表万十，
        ///                 4代表千百，5代表千十，6代表百十
        /// </param>
        public static List<string> 二星拼接四星(Dictionary<int, List<string>> 二四星)
        {
            // Each key's list is the allowed set for one position pair; an empty list imposes no
            // constraint, and a code is kept only if it passes every non-empty list. Keys 1
            // through 6 must all be present, or the dictionary indexer throws
            // KeyNotFoundException.
            List<string> list = new List<string>();
            foreach (综合 item in 四星号码)
            {
                Boolean flag = true;
                //万千
                if (二四星[1].Count > 0 && !二四星[1].Contains(item.Thousand.ToString() + item.Hundred.ToString()))
                    flag = false;
                //万百
                if (二四星[2].Count > 0 && !二四星[2].Contains(item.Thousand.ToString() + item.Ten.ToString()))
                    flag = false;
                //万十
                if (二四星[3].Count > 0 && !二四星[3].Contains(item.Thousand.ToString() + item.Unit.ToString()))
                    flag = false;
                //千百
                if (二四星[4].Count > 0 && !二四星[4].Contains(item.Hundred.ToString() + item.Ten.ToString()))
                    flag = false;
                //千十
                if (二四星[5].Count > 0 && !二四星[5].Contains(item.Hundred.ToString() + item.Unit.ToString()))
                    flag = false;
                //百十
                if (二四星[6].Count > 0 && !二四星[6].Contains(item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;

                // Example: key 6 = {"12"} with all other lists empty keeps every code whose Ten is
                // 1 and Unit is 2.
                if (flag)
                    list.Add(item.PlayOpenCode);
            }
            return list;
        }
        /// <summary>
        /// 二星的号码拼接五星
        /// </summary>
        /// <param name="二五星">
        ///     //key为1代表万千，2代表万百，3代表万十，4代表万个，
        ///            5代表千百，6代表千十，7代表千个，8代表百十，9代表百个，10代表十个，
        /// </param>
        public static List<string> 二星拼接五星(Dictionary<int, List<string>> 二五星)
        {
            // Same filtering over 五星号码 using all five positions; keys 1 through 10 must all be
            // present.
            List<string> list = new List<string>();
            foreach (综合 item in 五星号码)
            {
                Boolean flag = true;
                //万千
                if (二五星[1].Count > 0 && !二五星[1].Contains(item.Million.ToString() + item.Thousand.ToString()))
                    flag = false;
                //万百
                if (二五星[2].Count > 0 && !二五星[2].Contains(item.Million.ToString() + item.Hundred.ToString()))
                    flag = false;
                //万十
                if (二五星[3].Count > 0 && !二五星[3].Contains(item.Million.ToString() + item.Ten.ToString()))
                    flag = false;
                //万个
                if (二五星[4].Count > 0 && !二五星[4].Contains(item.Million.ToString() + item.Unit.ToString()))
                    flag = false;
                //千百
                if (二五星[5].Count > 0 && !二五星[5].Contains(item.Thousand.ToString() + item.Hundred.ToString()))
                    flag = false;
                //千十
                if (二五星[6].Count > 0 && !二五星[6].Contains(item.Thousand.ToString() + item.Ten.ToString()))
                    flag = false;
                //千个
                if (二五星[7].Count > 0 && !二五星[7].Contains(item.Thousand.ToString() + item.Unit.ToString()))
                    flag = false;
                //百十
                if (二五星[8].Count > 0 && !二五星[8].Contains(item.Hundred.ToString() + item.Ten.ToString()))
                    flag = false;
                //百个
                if (二五星[9].Count > 0 && !二五星[9].Contains(item.Hundred.ToString() + item.Unit.ToString()))
                    flag = false;
                //十个
                if (二五星[10].Count > 0 && !二五星[10].Contains(item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;

                // Example: key 1 = {"00","11"} with the others empty keeps codes whose Million and
                // Thousand are both 0 or both 1.
                if (flag)
                    list.Add(item.PlayOpenCode);
            }
            return list;
        }
        /// <summary>
        /// 三星的号码拼接四星
        /// </summary>
        /// <param name="三四星">
        ///     //key为1代表万千百，2代表万千十，3代表万百十，4代表千百十，
        /// </param>
        public static List<string> 三星拼接四星(Dictionary<int, List<string>> 三四星)
        {
            // Three-digit allowed sets over four positions, with keys 1 through 4 required; key 1
            // reads Thousand, Hundred and Ten. The kept codes are those that pass every non-empty
            // set.
            List<string> list = new List<string>();
            foreach (综合 item in 四星号码)
            {
                Boolean flag = true;
                //万千百
                if (三四星[1].Count > 0 && !三四星[1].Contains(item.Thousand.ToString() + item.Hundred.ToString() + item.Ten.ToString()))
                    flag = false;
                //万千十
                if (三四星[2].Count > 0 && !三四星[2].Contains(item.Thousand.ToString() + item.Hundred.ToString() + item.Unit.ToString()))
                    flag = false;
                //万百十
                if (三四星[3].Count > 0 && !三四星[3].Contains(item.Thousand.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;
                //千百十
                if (三四星[4].Count > 0 && !三四星[4].Contains(item.Hundred.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;

                if (flag)
                    list.Add(item.PlayOpenCode);
            }
            return list;
        }
        /// <summary>
        /// 三星的号码拼接五星
        /// </summary>
        /// <param name="三五星">
        ///  //key为1代表万千百，2代表万千十，3代表万千个，4代表万百十，5代表万百个,
        ///         6代表万十个，7代表千百十，8代表千百个，9代表千十个，
        ///         10代表百十个
        /// </param>
        public static List<string> 三星拼接五星(Dictionary<int, List<string>> 三五星)
        {
            // Keys 1 through 10 are required, one for each position triple taken in
            // Million-to-Unit order.
            List<string> list = new List<string>();
            foreach (综合 item in 五星号码)
            {
                Boolean flag = true;
                //万千百
                if (三五星[1].Count > 0 && !三五星[1].Contains(item.Million.ToString() + item.Thousand.ToString() + item.Hundred.ToString()))
                    flag = false;
                //万千十
                if (三五星[2].Count > 0 && !三五星[2].Contains(item.Million.ToString() + item.Thousand.ToString() + item.Ten.ToString()))
                    flag = false;
                //万千个
                if (三五星[3].Count > 0 && !三五星[3].Contains(item.Million.ToString() + item.Thousand.ToString() + item.Unit.ToString()))
                    flag = false;
                //万百十
                if (三五星[4].Count > 0 && !三五星[4].Contains(item.Million.ToString() + item.Hundred.ToString() + item.Ten.ToString()))
                    flag = false;
                //万百个
                if (三五星[5].Count > 0 && !三五星[5].Contains(item.Million.ToString() + item.Hundred.ToString() + item.Unit.ToString()))
                    flag = false;
                //万十个
                if (三五星[6].Count > 0 && !三五星[6].Contains(item.Million.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;
                //千百十
                if (三五星[7].Count > 0 && !三五星[7].Contains(item.Thousand.ToString() + item.Hundred.ToString() + item.Ten.ToString()))
                    flag = false;
                //千百个
                if (三五星[8].Count > 0 && !三五星[8].Contains(item.Thousand.ToString() + item.Hundred.ToString() + item.Unit.ToString()))
                    flag = false;
                //千十个
                if (三五星[9].Count > 0 && !三五星[9].Contains(item.Thousand.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;
                //百十个
                if (三五星[10].Count > 0 && !三五星[10].Contains(item.Hundred.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;

                // Example: key 10 = {"000"} alone keeps every code whose Hundred, Ten and Unit are
                // all 0.
                if (flag)
                    list.Add(item.PlayOpenCode);
            }
            return list;
        }
        /// <summary>
        /// 四星拼接五星
        /// </summary>
        /// <param name="四五星">
        ///  //key为1代表万千百十，2代表万千百个，3代表万千十个，4代表万百十个，
        ///         5代表千百十个
        /// </param>
        public static List<string> 四星拼接五星(Dictionary<int, List<string>> 四五星)
        {
            // Keys 1 through 5 are required, and each leaves out one position: key 1 leaves out
            // Unit and key 5 leaves out Million.
            List<string> list = new List<string>();
            foreach (综合 item in 五星号码)
            {
                Boolean flag = true;
                //万千百十
                if (四五星[1].Count > 0 && !四五星[1].Contains(item.Million.ToString() + item.Thousand.ToString() + item.Hundred.ToString() + item.Ten.ToString()))
                    flag = false;
                //万千百个
                if (四五星[2].Count > 0 && !四五星[2].Contains(item.Million.ToString() + item.Thousand.ToString() + item.Hundred.ToString() + item.Unit.ToString()))
                    flag = false;
                //万千十个
                if (四五星[3].Count > 0 && !四五星[3].Contains(item.Million.ToString() + item.Thousand.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;
                //万百十个
                if (四五星[4].Count > 0 && !四五星[4].Contains(item.Million.ToString() + item.Hundred.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;
                //千百十个
                if (四五星[5].Count > 0 && !四五星[5].Contains(item.Thousand.ToString() + item.Hundred.ToString() + item.Ten.ToString() + item.Unit.ToString()))
                    flag = false;

                // Example: key 5 = {"1234"} alone keeps every code whose last four positions read
                // 1,2,3,4, whatever Million holds.
                if (flag)
                    list.Add(item.PlayOpenCode);
            }
            return list;
        }

        /// <summary>
        /// Returns 质 for 1,2,3,5,7, 合 for 0,4,6,8,9 and null for any other value, including
        /// negatives and values above 9.
        /// </summary>
        public static string 转质合(int num)
        {
            if (质数.Contains(num))
                return "质";
            else if (合数.Contains(num))
                return "合";
            else
                return null;
        }
        /// <summary>
        /// 转大小
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string 转大小(int num)
        {
            // 大 for 5–9, 小 for 0–4 and null for any other value.
            if (大数.Contains(num))
                return "大";
            else if (小数.Contains(num))
                return "小";
            else
                return null;
        }
        /// <summary>
        /// 转奇偶
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string 转奇偶(int num)
        {
            // 奇 for odd digits, 偶 for even digits and null outside 0–9.
            if (奇数.Contains(num))
                return "奇";
            else if (偶数.Contains(num))
                return "偶";
            else
                return null;
        }
    }
}
