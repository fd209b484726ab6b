/*
 * Filters the precomputed 10,000-number table against a 条件 object holding the user's conditions,
 * and returns the numbers that fit. 四星号码生成 reads Utils.四星号码, gives each entry a fresh counter
 * dictionary and passes it through twenty filter methods; each filter that rejects the number adds
 * one to the "容错" count. A number is kept when that count falls inside the two-element range
 * Num条件容错, so a range above zero lets through numbers that break some conditions. Kept numbers
 * also feed Utils.四星组选, one per sorted-digit group. 添加任四星号码 must have run first, or the table is
 * empty and nothing is returned.
 */
using System;
using System.Collections.Generic;
using 四星缩水.bean;
using System.Linq;

namespace 四星缩水.utils
{
    /// <summary>
    /// All methods are static and share no state except Utils.四星组选, which 四星号码生成 replaces on each
    /// call.
    /// </summary>
    class fourCodeUtils
    {
        /// <summary>
        /// 原始杀号计算法
        /// </summary>
        /// <param name="tjObj">条件类属性调用</param>
        /// <returns>返回号码字符</returns>
        public static List<string> 四星号码生成(条件 tjObj)
        {
            List<string> fourNums = new List<string>();
            List<string> listGroup = new List<string>();
            // Reset on each call, so 四星组选 reflects only the latest run.
            Utils.四星组选 = new List<string>();
            List<综合> 万配置 = Utils.四星号码;
            // Index 0 is the lowest and index 1 the highest allowed number of failed filters, both
            // inclusive.
            int[] num_fourCCTJ = tjObj.Num条件容错;
            foreach (综合 obj in 万配置)
            {
                // A new dictionary for each number keeps every count separate; each filter below
                // only adds to "容错" and none reads it, so the order of the calls does not change
                // the result.
                Dictionary<String, int> dict = new Dictionary<String, int>();
                dict.Add("全局容错", 0);
                dict.Add("容错", 0);
                // Return values are ignored; results travel only through the dictionary.
                杀胆码(dict, obj, tjObj);
                杀定位(dict, obj, tjObj);
                杀通码(dict, obj, tjObj);
                杀AC值(dict, obj, tjObj);
                杀质合(dict, obj, tjObj);
                杀奇偶(dict, obj, tjObj);
                杀大小(dict, obj, tjObj);
                杀路数(dict, obj, tjObj);
                形态(dict, obj, tjObj);
                特殊排除(dict, obj, tjObj);
                和值排除(dict, obj, tjObj);
                跨度排除(dict, obj, tjObj);
                和值尾排除(dict, obj, tjObj);
                直选排除(dict, obj, tjObj);
                垃圾复试(dict, obj, tjObj);
                两码排除(dict, obj, tjObj);
                两码保留(dict, obj, tjObj);
                三码排除(dict, obj, tjObj);
                三码保留(dict, obj, tjObj);
                定位组合(dict, obj, tjObj);

                // Example: with Num条件容错 {0,1}, a number that fails exactly one filter is kept and
                // one that fails two is dropped.
                if (num_fourCCTJ[0] <= dict["容错"] && dict["容错"] <= num_fourCCTJ[1])
                {
                    // listGroup holds the sorted-digit keys seen so far, so only the first kept
                    // number of each group reaches 四星组选, while fourNums gets every kept number.
                    if (!listGroup.Contains(obj.Num组选胆码))
                    {
                        listGroup.Add(obj.Num组选胆码);
                        Utils.四星组选.Add(obj.PlayOpenCode);
                    }
                    fourNums.Add(obj.PlayOpenCode);
                }
            }
            return fourNums;
        }

        /// <summary>
        /// 杀胆码
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀胆码(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            // fwq starts true, meaning the number passes; every filter follows this pattern and
            // raises the shared counter once when fwq ends false.
            bool fwq = true;
            int sum = 0;
            int[] num_dmcct = tjObj.Num胆码容错;
            // Indexes 1 to 4 of Num胆码 and Num胆码参数 are read; each index is one group of chosen
            // digits with its own list of allowed match counts.
            for (int x = 1; x <= 4; x++)
            {
                List<int> qCodeInit = tjObj.Num胆码[x];
                List<int> qCodeParam = tjObj.Num胆码参数[x];
                // An empty group is skipped and counts as neither a pass nor a fail.
                if (qCodeInit.Count > 0)
                {
                    // With Num胆码记重 the group is matched against the raw digits, so repeats count;
                    // otherwise it is matched against Num胆码, the distinct digits. Example: group
                    // {1,2} with allowed count {2} against 1123 gives 3 matches and fails when
                    // repeats count, but gives 2 matches and passes when they don't.
                    if (tjObj.Num胆码记重)
                    {
                        if (Utils.persistTwo(qCodeInit.ToArray(), qCodeParam.ToArray(), _obj.Num号码) == "错")
                            sum++;
                    }
                    else
                    {
                        if (Utils.persistTwo(qCodeInit.ToArray(), qCodeParam.ToArray(), _obj.Num胆码) == "错")
                            sum++;
                    }
                }
            }
            // sum is the number of failing groups; the filter passes only if it lies inside
            // Num胆码容错, so a range starting above 0 also rejects numbers that fail too few groups.
            if (num_dmcct[0] <= sum && sum <= num_dmcct[1])
            {
            }
            else
            {
                fwq = false;
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 杀定位
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀定位(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            int sum = 0;
            int[] num_dwcct = tjObj.Num定位容错;
            // Each position with a non-empty digit set adds one when the number's digit at that
            // position is in the set; positions with empty sets add nothing.
            if (tjObj.Num千位.Count > 0 && tjObj.Num千位.Contains(_obj.Thousand))
                sum++;
            if (tjObj.Num百位.Count > 0 && tjObj.Num百位.Contains(_obj.Hundred))
                sum++;
            if (tjObj.Num十位.Count > 0 && tjObj.Num十位.Contains(_obj.Ten))
                sum++;
            if (tjObj.Num个位.Count > 0 && tjObj.Num个位.Contains(_obj.Unit))
                sum++;
            // Example: with sets only for thousand {1} and unit {5} and range {2,2}, 1235 gives
            // sum 2 and passes, while 1234 gives 1 and fails.
            if (num_dwcct[0] <= sum && sum <= num_dwcct[1])
            {
            }
            else
            {
                fwq = false;
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 杀通码
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀通码(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            // Rejects the number if any of its digits is in Num通码; an empty list rejects nothing.
            if (tjObj.Num通码.Count > 0)
            {
                foreach (int num in _obj.Num号码)
                {
                    if (tjObj.Num通码.Contains(num))
                        fwq = false;
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 杀ac
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀AC值(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            // Rejects numbers whose AC value is in the list; an empty list rejects nothing.
            if (tjObj.NumAC值.Count > 0)
            {
                if (tjObj.NumAC值.Contains(_obj.NumAC))
                    fwq = false;
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 杀质合
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀质合(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num号码质合.Count > 0)
            {
                // Only the keys are compared: the number fails if its four-character 质合 label
                // equals any key. 杀奇偶 and 杀大小 follow the same rule with their own labels.
                for (int x = 0; x < tjObj.Num号码质合.Count; x++)
                {
                    String func_name = tjObj.Num号码质合.ElementAt(x).Key;
                    if (_obj.Num质合.Equals(func_name))
                        fwq = false;
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 杀奇偶
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀奇偶(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num号码奇偶.Count > 0)
            {
                for (int x = 0; x < tjObj.Num号码奇偶.Count; x++)
                {
                    String func_name = tjObj.Num号码奇偶.ElementAt(x).Key;
                    if (_obj.Num奇偶.Equals(func_name))
                        fwq = false;
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 杀大小
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀大小(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num号码大小.Count > 0)
            {
                for (int x = 0; x < tjObj.Num号码大小.Count; x++)
                {
                    String func_name = tjObj.Num号码大小.ElementAt(x).Key;
                    if (_obj.Num大小.Equals(func_name))
                        fwq = false;
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 杀路数
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 杀路数(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num号码012路.Count > 0)
            {
                for (int x = 0; x < tjObj.Num号码012路.Count; x++)
                {
                    // Num路数 is the remainder string from 路数识别, e.g. "2220" for 2580, and must
                    // equal a key exactly to reject.
                    String func_name = tjObj.Num号码012路.ElementAt(x).Key;
                    if (_obj.Num路数.Equals(func_name))
                        fwq = false;
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 形态
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 形态(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num号码形态.Count > 0)
            {
                for (int x = 0; x < tjObj.Num号码形态.Count; x++)
                {
                    // A number that carries several shape flags fails if any one of its shapes was
                    // chosen.
                    String func_name = tjObj.Num号码形态.ElementAt(x).Key;
                    if (_obj.Num上山号 && func_name.Equals("上山"))
                        fwq = false;
                    if (_obj.Num下山号 && func_name.Equals("下山"))
                        fwq = false;
                    if (_obj.Num凸号 && func_name.Equals("凸型"))
                        fwq = false;
                    if (_obj.Num凹号 && func_name.Equals("凹型"))
                        fwq = false;
                    if (_obj.NumN型 && func_name.Equals("N型"))
                        fwq = false;
                    if (_obj.Num反N型 && func_name.Equals("反N型"))
                        fwq = false;
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 特殊排除
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 特殊排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num特别排除.Count > 0)
            {
                for (int x = 0; x < tjObj.Num特别排除.Count; x++)
                {
                    // A 豹子 number also carries 对子号 and 三同号, so choosing either of those rejects it
                    // as well.
                    String func_name = tjObj.Num特别排除.ElementAt(x).Key;
                    if (_obj.Num豹子 && func_name.Equals("豹子"))
                        fwq = false;
                    if (_obj.Num不连 && func_name.Equals("不连"))
                        fwq = false;
                    if (_obj.Num2连 && func_name.Equals("2连"))
                        fwq = false;
                    if (_obj.Num3连 && func_name.Equals("3连"))
                        fwq = false;
                    if (_obj.Num4连 && func_name.Equals("4连"))
                        fwq = false;
                    if (_obj.Num散号 && func_name.Equals("散号"))
                        fwq = false;
                    if (_obj.Num对子号 && func_name.Equals("对子号"))
                        fwq = false;
                    if (_obj.Num三同号 && func_name.Equals("三同号"))
                        fwq = false;
                    if (_obj.Num两个对子 && func_name.Equals("两个对子"))
                        fwq = false;
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 和值尾排除
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 和值尾排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num和值尾.Count > 0)
            {
                // Num和值尾 is the last digit of the digit sum, e.g. 7 for a sum of 27.
                if (tjObj.Num和值尾.Contains(_obj.Num和值尾))
                    fwq = false;
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 跨度排除
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 跨度排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num跨度.Count > 0)
            {
                // The span is the largest digit minus the smallest one.
                if (tjObj.Num跨度.Contains(_obj.Num跨度))
                    fwq = false;
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 和值排除
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 和值排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            // Skipped when the list is null; the sum is compared as its decimal text, e.g. 18 as
            // "18".
            if (tjObj.Num和值排除 != null)
                if (tjObj.Num和值排除.Contains(_obj.Num和值.ToString()))
                    fwq = false;
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 直选排除
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 直选排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            // Compares the whole PlayOpenCode text with the listed entries.
            if (tjObj.Num直选排除 != null)
                if (tjObj.Num直选排除.Contains(_obj.PlayOpenCode.ToString()))
                    fwq = false;
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 垃圾复试
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 垃圾复试(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num垃圾复试.Count > 0)
            {
                // Only entries with exactly four parts are used; each part lists the digits to
                // reject for thousand, hundred, ten and unit, in that order.
                foreach (String[] num in tjObj.Num垃圾复试)
                {
                    if (num.Length == 4)
                    {
                        Boolean is_Q = false;
                        Boolean is_B = false;
                        Boolean is_S = false;
                        Boolean is_G = false;
                        // The inner loop checks every four-part entry again for each four-part
                        // entry of the outer loop, so the result equals a single pass: the number
                        // fails if any entry covers all four of its digits.
                        for (int x = 0; x < tjObj.Num垃圾复试.Count; x++)
                        {
                            if (tjObj.Num垃圾复试[x].Length == 4)
                            {
                                is_Q = false;
                                is_B = false;
                                is_S = false;
                                is_G = false;
                                // Example: entry {"12","0","589","3"} rejects 1053 and 2083 but
                                // not 1054.
                                for (int y = 0; y < tjObj.Num垃圾复试[x][0].Length; y++)
                                    if (tjObj.Num垃圾复试[x][0].Substring(y, 1) == _obj.Thousand.ToString())
                                        is_Q = true;
                                for (int y = 0; y < tjObj.Num垃圾复试[x][1].Length; y++)
                                    if (tjObj.Num垃圾复试[x][1].Substring(y, 1) == _obj.Hundred.ToString())
                                        is_B = true;
                                for (int y = 0; y < tjObj.Num垃圾复试[x][2].Length; y++)
                                    if (tjObj.Num垃圾复试[x][2].Substring(y, 1) == _obj.Ten.ToString())
                                        is_S = true;
                                for (int y = 0; y < tjObj.Num垃圾复试[x][3].Length; y++)
                                    if (tjObj.Num垃圾复试[x][3].Substring(y, 1) == _obj.Unit.ToString())
                                        is_G = true;
                                // The non-short-circuit & is used, but all four flags are already
                                // computed, so the result matches &&.
                                if (is_Q & is_B & is_S & is_G)
                                    fwq = false;
                            }
                        }
                    }
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 两码排除
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 两码排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            // Each two-character entry rejects numbers that contain both of its digits anywhere,
            // and entries of other lengths are ignored: "37" rejects 3071 and 7300.
            if (tjObj.Num号码组合.ContainsKey("两码排除"))
            {
                foreach (String num in tjObj.Num号码组合["两码排除"])
                {
                    if (num.Length == 2)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString()) && _obj.PlayOpenCode.Contains(num[1].ToString()))
                            fwq = false;
                    }
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 两码保留
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 两码保留(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            int sum = 0;
            // sum counts the entries the number does not fully contain, and the number fails only
            // when it misses all of them, so it must contain at least one listed pair to pass.
            if (tjObj.Num号码组合.ContainsKey("两码保留"))
            {
                String[] nums_arry = tjObj.Num号码组合["两码保留"];
                foreach (String num in nums_arry)
                {
                    if (num.Length == 2)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString()) && _obj.PlayOpenCode.Contains(num[1].ToString()))
                        {
                        }
                        else
                        {
                            sum++;
                        }
                    }
                }
                // An entry that isn't two characters long is skipped but still counted in Length,
                // so sum can never reach Length and every number passes; a list that is present
                // but empty makes 0 equal 0 and rejects every number.
                if (sum == nums_arry.Length)
                    fwq = false;
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 三码排除
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 三码排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num号码组合.ContainsKey("三码排除"))
            {
                String[] nums_arry = tjObj.Num号码组合["三码排除"];
                foreach (String num in nums_arry)
                {
                    if (num.Length == 3)
                    {
                        // Rejects numbers that contain all three digits of any three-character
                        // entry, in any position: "159" rejects 9512.
                        if (_obj.PlayOpenCode.Contains(num[0].ToString()) && _obj.PlayOpenCode.Contains(num[1].ToString()) && _obj.PlayOpenCode.Contains(num[2].ToString()))
                            fwq = false;
                    }
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 三吗保留
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 三码保留(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            int sum = 0;
            if (tjObj.Num号码组合.ContainsKey("三码保留"))
            {
                String[] nums_arry = tjObj.Num号码组合["三码保留"];
                foreach (String num in nums_arry)
                {
                    if (num.Length == 3)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString()) && _obj.PlayOpenCode.Contains(num[1].ToString()) && _obj.PlayOpenCode.Contains(num[2].ToString()))
                        {
                        }
                        else
                        {
                            sum++;
                        }
                    }
                }
                // Same rule as 两码保留: the number must contain every digit of at least one listed
                // triple or it fails, and wrong-length entries and an empty list act as they do
                // there.
                if (sum == nums_arry.Length)
                    fwq = false;
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }

        /// <summary>
        /// 定位组合
        /// </summary>
        /// <param name="容错">初始容错数</param>
        /// <param name="_obj">个体对象</param>
        /// <param name="tjObj">条件对象</param>
        /// <returns>是否为合适</returns>
        private static Boolean 定位组合(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool fwq = true;
            if (tjObj.Num号码组合.ContainsKey("定位组合"))
            {
                String[] nums_arry = tjObj.Num号码组合["定位组合"];
                foreach (String num in nums_arry)
                {
                    // Each character of a four-character pattern is either "*", which matches any
                    // digit, or a digit that must equal the number's digit at that position.
                    if (num.Length == 4)
                    {
                        Boolean is_Q = false;
                        Boolean is_B = false;
                        Boolean is_S = false;
                        Boolean is_G = false;
                        if (num.Substring(0, 1).Equals("*") || num.Substring(0, 1).Equals(_obj.Thousand.ToString()))
                            is_Q = true;
                        if (num.Substring(1, 1).Equals("*") || num.Substring(1, 1).Equals(_obj.Hundred.ToString()))
                            is_B = true;
                        if (num.Substring(2, 1).Equals("*") || num.Substring(2, 1).Equals(_obj.Ten.ToString()))
                            is_S = true;
                        if (num.Substring(3, 1).Equals("*") || num.Substring(3, 1).Equals(_obj.Unit.ToString()))
                            is_G = true;
                        // A full match rejects the number: pattern "1**5" rejects 1235 and 1005
                        // but not 2235.
                        if (is_Q & is_B & is_S & is_G)
                            fwq = false;
                    }
                }
            }
            if (!fwq)
                容错["容错"] += 1;
            return fwq;
        }
    }
}
