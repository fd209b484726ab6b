/*
 * Builds and holds the table of all 10,000 four-digit numbers that the filters search, each stored
 * as a 综合 object carrying derived attributes. 添加任四星号码 walks every digit combination, creates a 综合
 * for it and passes it to 缩水号码属性. That method fills in differences, sums, span, the 012 pattern,
 * shape and repeat flags, the odd/even, big/small and prime/composite labels, run flags, distinct
 * digits, the AC value and a sorted-digit key. The finished list replaces 四星号码 in one assignment,
 * so it must be built before any code reads that list. The digit arrays and run strings below are
 * the lookup tables those attribute methods use.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using 四星缩水.bean;

namespace 四星缩水
{
    public class Utils
    {
        #region 公共静态值
        /// <summary>
        /// Filled only by 添加任四星号码; until then it is an empty list.
        /// </summary>
        public static List<综合> 四星号码 = new List<综合>();//万配置10000个号
        /// <summary>
        /// Starts empty; the filter code resets it and refills it with one kept number per distinct
        /// sorted-digit key.
        /// </summary>
        public static List<string> 四星组选 = new List<string>();//万组选号
        /// <summary>
        /// Each pair of arrays (质数/合数, 大数/小数, 奇数/偶数) splits the digits 0-9 into two halves with no
        /// overlap, so every digit gets exactly one label from the 转 methods below.
        /// </summary>
        public static int[] 质数 = new int[5] { 1, 2, 3, 5, 7 };
        public static int[] 合数 = new int[5] { 0, 4, 6, 8, 9 };
        public static int[] 大数 = new int[5] { 5, 6, 7, 8, 9 };
        public static int[] 小数 = new int[5] { 0, 1, 2, 3, 4 };
        public static int[] 奇数 = new int[5] { 1, 3, 5, 7, 9 };
        public static int[] 偶数 = new int[5] { 0, 2, 4, 6, 8 };
        /// <summary>
        /// Runs of consecutive digits in which 9 wraps to 0; 二连, 三连 and 四连 only test whether all
        /// digits of a run appear somewhere in the number, in any position.
        /// </summary>
        public static string[] 二连组合 = { "01", "12", "23", "34", "45", "56", "67", "78", "89", "90" };
        public static string[] 三连组合 = { "012", "123", "234", "345", "456", "567", "678", "789", "890", "901" };
        public static string[] 四连组合 = { "0123", "1234", "2345", "3456", "4567", "5678", "6789", "7890", "8901", "9012" };
        #endregion

        #region 所有公式
        /// <summary>
        /// 冒泡排序
        /// </summary>
        /// <param name="list">需要排序的列表</param>
        /// <returns>排序后的列表</returns>
        public static int[] BubbleSort(int[] list)
        {
            // Pass i swaps any smaller later value into slot i, so after pass i the slots 0..i
            // hold the smallest values in ascending order.
            for (int i = 0; i < list.Length; i++)
            {
                for (int j = i; j < list.Length; j++)
                {
                    if (list[i] > list[j])
                    {
                        int temp = list[i];
                        list[i] = list[j];
                        list[j] = temp;
                    }
                }
            }
            // The array that was passed in is sorted in place and returned, so the caller's array
            // is reordered as well.
            return list;
        }

        /// <summary>
        /// 条件胆码计算
        /// </summary>
        /// <param name="fourTj">试机数组</param>
        /// <param name="tjType">容错条件数组</param>
        /// <param name="openCode">开奖号码数组</param>
        /// <returns>返回对错条件</returns>
        public static String persistTwo(int[] fourTj, int[] tjType, int[] openCode)
        {
            int sum = 0;
            // Counts every equal pair across the two arrays, so repeats count more than once:
            // {1,2} against {1,1,3,4} gives sum 2.
            for (int i = 0; i < fourTj.Length; i++)
            {
                for (int j = 0; j < openCode.Length; j++)
                {
                    if (fourTj[i] == openCode[j])
                    {
                        sum++;
                    }
                }
            }
            // The result is "对" only if the match count equals one of the allowed counts; an empty
            // tjType always gives "错".
            for (int k = 0; k < tjType.Length; k++)
            {
                if (sum == tjType[k])
                {
                    return "对";
                }
            }
            return "错";
        }

        /// <summary>
        /// 计算缩水属性
        /// </summary>
        /// <param name="obj">需要计算的号码对象</param>
        /// <returns>返回计算后的属性对象</returns>
        public static 综合 缩水号码属性(综合 obj)
        {
            //差计算
            obj.Cha1 = Math.Abs(obj.Hundred - obj.Thousand);
            obj.Cha2 = Math.Abs(obj.Thousand - obj.Ten);
            obj.Cha3 = Math.Abs(obj.Thousand - obj.Unit);
            obj.Cha4 = Math.Abs(obj.Hundred - obj.Ten);
            obj.Cha5 = Math.Abs(obj.Hundred - obj.Unit);
            obj.Cha6 = Math.Abs(obj.Ten - obj.Unit);
            //和计算
            obj.He1 = obj.Hundred + obj.Thousand;
            obj.He2 = obj.Ten + obj.Thousand;
            obj.He3 = obj.Unit + obj.Thousand;
            obj.He4 = obj.Ten + obj.Hundred;
            obj.He5 = obj.Unit + obj.Hundred;
            obj.He6 = obj.Unit + obj.Ten;
            //其他属性
            obj.Num差 = new int[] { obj.Cha1, obj.Cha2, obj.Cha3, obj.Cha4, obj.Cha5, obj.Cha6 };
            // PlayOpenCode must be set before 路数识别 and the run checks, which read its characters.
            obj.PlayOpenCode = obj.Opencode.Substring(1, 4);
            // Must be set before 和值尾, which reads Num和值.
            obj.Num和值 = obj.Ten + obj.Hundred + obj.Thousand + obj.Unit;
            obj.Num和值尾 = 和值尾(obj);
            // The Cha fields above must already be filled, because 跨度 takes their maximum.
            obj.Num跨度 = 跨度(obj);
            obj.Num路数 = 路数识别(obj);
            形态(obj);
            特殊形态(obj);
            质合(obj);
            奇偶(obj);
            大小(obj);
            胆码(obj);
            AC值(obj);
            // 二连 must run before 不连, which reads Num2连.
            二连(obj);
            三连(obj);
            四连(obj);
            不连(obj);
            // Runs last because its sort reorders Num号码 in place, while 形态 compares entries of
            // Num号码 by index and must see them in their original order.
            组选胆码(obj);
            return obj;
        }

        /// <summary>
        /// 计算和值尾
        /// </summary>
        public static int 和值尾(综合 obj)
        {
            // Digit sums lie between 0 and 36, so subtracting the tens part leaves the last digit:
            // 27 gives 7 and 36 gives 6.
            if (obj.Num和值 >= 30)
                return (obj.Num和值 - 30);
            else if (obj.Num和值 >= 20)
                return (obj.Num和值 - 20);
            else if (obj.Num和值 >= 10)
                return (obj.Num和值 - 10);
            else if (obj.Num和值 < 10)
                return obj.Num和值;
            else
                return 0;
        }

        /// <summary>
        /// 计算跨度
        /// </summary>
        public static int 跨度(综合 obj)
        {
            // The largest pairwise difference equals max minus min: digits 1,5,3,9 give 8.
            return new int[] { obj.Cha1, obj.Cha2, obj.Cha3, obj.Cha4, obj.Cha5, obj.Cha6 }.Max();
        }

        /// <summary>
        /// 计算路数
        /// </summary>
        public static String 路数识别(综合 obj)
        {
            String[] num012 = { "0", "3", "6", "9" };
            String[] num112 = { "1", "4", "7" };
            String[] num212 = { "2", "5", "8" };
            String num_first = "";
            int num0 = 0;
            int num1 = 0;
            int num2 = 0;
            // Appends each digit's remainder mod 3 in character order, so "2580" yields "2220";
            // characters that are not digits add nothing.
            for (int i = 0; i < obj.PlayOpenCode.Length; i++)
            {
                if (num012.Contains(obj.PlayOpenCode.Substring(i, 1)))
                {
                    num_first = num_first.Trim() + 0;
                    num0++;
                }
                if (num112.Contains(obj.PlayOpenCode.Substring(i, 1)))
                {
                    num_first = num_first.Trim() + 1;
                    num1++;
                }
                if (num212.Contains(obj.PlayOpenCode.Substring(i, 1)))
                {
                    num_first = num_first.Trim() + 2;
                    num2++;
                }
            }
            return num_first;
        }

        /// <summary>
        /// 计算形态
        /// </summary>
        public static void 形态(综合 obj)
        {
            int[] list = obj.Num号码;
            // Each test compares neighbouring entries of Num号码 from index 3 back to index 0; the
            // strict comparison of index 3 with index 0 keeps four equal digits out of both 上山号
            // and 下山号.
            if ((list[3] <= list[2]) && (list[2] <= list[1]) && (list[1] <= list[0]) && (list[3] < list[0]))
                obj.Num上山号 = true;
            if ((list[3] >= list[2]) && (list[2] >= list[1]) && (list[1] >= list[0]) && (list[3] > list[0]))
                obj.Num下山号 = true;
            // The shape flags are tested independently, so one number can set several of them, or
            // none.
            if (((list[3] < list[2]) && (list[1] > list[0])) || ((list[3] <= list[2]) && (list[2] < list[1]) && (list[1] > list[0])) || ((list[3] < list[2]) && (list[2] > list[1]) && (list[1] >= list[0])))
                obj.Num凸号 = true;
            if (((list[3] > list[2]) && (list[1] < list[0])) || ((list[3] >= list[2]) && (list[2] > list[1]) && (list[1] < list[0])) || ((list[3] > list[2]) && (list[2] < list[1]) && (list[1] <= list[0])))
                obj.Num凹号 = true;
            if ((list[3] < list[2]) && (list[2] > list[1]) && (list[1] < list[0]))
                obj.NumN型 = true;
            if ((list[3] > list[2]) && (list[2] < list[1]) && (list[1] > list[0]))
                obj.Num反N型 = true;
        }

        /// <summary>
        /// 计算特殊形态
        /// </summary>
        public static void 特殊形态(综合 obj)
        {
            int[] list = obj.Num号码;
            // Counts equal pairs among the six index pairs, which can only be 0, 1, 2, 3 or 6:
            // 1123 gives 1, 1122 gives 2, 1112 gives 3, 1111 gives 6.
            int count = 0;
            if (list[0] == list[1]) count++;
            if (list[0] == list[2]) count++;
            if (list[0] == list[3]) count++;
            if (list[1] == list[2]) count++;
            if (list[1] == list[3]) count++;
            if (list[2] == list[3]) count++;
            if (count == 0) obj.Num散号 = true;
            // Any repeat sets 对子号, so a 豹子 (count 6) also carries 对子号 and 三同号.
            if (count > 0) obj.Num对子号 = true;
            if (count == 2) obj.Num两个对子 = true;
            if (count == 3 || count == 6) obj.Num三同号 = true;
            if (count == 6) obj.Num豹子 = true;
        }

        /// <summary>
        /// 二连
        /// </summary>
        public static void 二连(综合 obj)
        {
            bool num2ws = false;
            foreach (string num in 二连组合)
            {
                // Contains tests presence anywhere in PlayOpenCode, not adjacency: "2738" matches
                // "23" and "78".
                if (obj.PlayOpenCode.Contains(num.Substring(0, 1)) && obj.PlayOpenCode.Contains(num.Substring(1, 1)))
                    num2ws = true;
            }
            if (num2ws)
                obj.Num2连 = true;
        }

        /// <summary>
        /// 三连
        /// </summary>
        public static void 三连(综合 obj)
        {
            bool num3ws = false;
            foreach (string num in 三连组合)
            {
                if (obj.PlayOpenCode.Contains(num.Substring(0, 1)) && obj.PlayOpenCode.Contains(num.Substring(1, 1)) && obj.PlayOpenCode.Contains(num.Substring(2, 1)))
                    num3ws = true;
            }
            if (num3ws)
                obj.Num3连 = true;
        }

        /// <summary>
        /// 四连
        /// </summary>
        public static void 四连(综合 obj)
        {
            bool num4ws = false;
            foreach (string num in 四连组合)
            {
                if (obj.PlayOpenCode.Contains(num.Substring(0, 1)) && obj.PlayOpenCode.Contains(num.Substring(1, 1)) && obj.PlayOpenCode.Contains(num.Substring(2, 1)) && obj.PlayOpenCode.Contains(num.Substring(3, 1)))
                    num4ws = true;
            }
            if (num4ws)
                obj.Num4连 = true;
        }

        /// <summary>
        /// 不连
        /// </summary>
        public static void 不连(综合 obj)
        {
            // Num不连 is set exactly when no two-digit run was found.
            if (!obj.Num2连)
                obj.Num不连 = true;
        }

        /// <summary>
        /// 奇偶
        /// </summary>
        public static void 奇偶(综合 obj)
        {
            // Builds a four-character label in thousand, hundred, ten, unit order, e.g. 3,8,5,0
            // gives "奇偶奇偶"; the filter code compares this label as a whole string.
            obj.Num奇偶 = 转奇偶(obj.Thousand) + 转奇偶(obj.Hundred) + 转奇偶(obj.Ten) + 转奇偶(obj.Unit);
        }

        /// <summary>
        /// 大小
        /// </summary>
        public static void 大小(综合 obj)
        {
            obj.Num大小 = 转大小(obj.Thousand) + 转大小(obj.Hundred) + 转大小(obj.Ten) + 转大小(obj.Unit);
        }

        /// <summary>
        /// 质合
        /// </summary>
        public static void 质合(综合 obj)
        {
            obj.Num质合 = 转质合(obj.Thousand) + 转质合(obj.Hundred) + 转质合(obj.Ten) + 转质合(obj.Unit);
        }

        /// <summary>
        /// 胆码
        /// </summary>
        public static void 胆码(综合 obj)
        {
            List<int> nums = new List<int>();
            // Keeps the distinct digits in first-seen order: 1213 gives {1,2,3}.
            foreach (int num in obj.Num号码)
            {
                if (!nums.Contains(num))
                    nums.Add(num);
            }
            obj.Num胆码 = nums.ToArray();
        }

        /// <summary>
        /// AC值
        /// </summary>
        public static void AC值(综合 obj)
        {
            // The AC value is the number of distinct values among the six differences: 1,2,3,4
            // gives differences 1,2,3,1,2,1 and AC 3.
            List<int> nums = new List<int>();
            foreach (int num in obj.Num差)
            {
                if (!nums.Contains(num))
                    nums.Add(num);
            }
            obj.NumAC = nums.Count;
        }

        /// <summary>
        /// 组选胆码
        /// </summary>
        public static void 组选胆码(综合 obj)
        {
            int[] num = BubbleSort(obj.Num号码);
            // The sorted digits form a key shared by every ordering of the same digits: 3102 and
            // 2013 both give "0123".
            obj.Num组选胆码 = num[0] + "" + num[1] + "" + num[2] + "" + num[3];
        }
        #endregion

        /// <summary>
        /// 载入万个数字
        /// </summary>
        public static void 添加任四星号码()
        {
            List<综合> numbers = new List<综合>();
            for (int i = 0; i <= 9; i++)
            {
                for (int j = 0; j <= 9; j++)
                {
                    for (int k = 0; k <= 9; k++)
                    {
                        for (int g = 0; g <= 9; g++)
                        {
                            // One 综合 per combination of i, j, k and g, which is 10 to the fourth,
                            // or 10,000 in all.
                            综合 _obj = new 综合("0," + i + "," + j + "," + k + "," + g);
                            缩水号码属性(_obj);
                            numbers.Add(_obj);
                        }
                    }
                }
            }
            // 四星号码 is replaced only after all 10,000 entries are built.
            四星号码 = numbers;
        }

        /// <summary>
        /// 质合转换
        /// </summary>
        /// <param name="num">需要转换的数字</param>
        /// <returns>返回结果(质合)</returns>
        public static String 转质合(int num)
        {
            // Every digit 0-9 is in one of the two arrays, so null comes back only for values
            // outside 0-9; the same holds for 转大小 and 转奇偶.
            if (质数.Contains(num))
                return "质";
            else if (合数.Contains(num))
                return "合";
            else
                return null;
        }

        /// <summary>
        /// 大小转换
        /// </summary>
        /// <param name="num">需要转换的数字</param>
        /// <returns>返回结果(大小)</returns>
        public static String 转大小(int num)
        {
            if (大数.Contains(num))
                return "大";
            else if (小数.Contains(num))
                return "小";
            else
                return null;
        }

        /// <summary>
        /// 奇偶转换
        /// </summary>
        /// <param name="num">需要转换的数字</param>
        /// <returns>返回结果(奇偶)</returns>
        public static String 转奇偶(int num)
        {
            if (奇数.Contains(num))
                return "奇";
            else if (偶数.Contains(num))
                return "偶";
            else
                return null;
        }
    }
}
