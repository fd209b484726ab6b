/*
 * Screens every candidate in Utils.五星号码 against the settings in a 条件 object. Each private filter
 * receives the same one-key dictionary as a shared counter and adds 1 under "容错" when it rejects
 * the candidate, at most once per call; both callers ignore the bool it returns. 五星号码生成 runs all
 * 24 filters and keeps candidates whose failure count falls within Num条件容错's range, rebuilding
 * Utils.五星组选 as it goes. 五星定位杀号 runs only the positional filter and keeps zero-failure candidates.
 * No filter stops another, so their order does not change which codes are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 五星缩水.bean;

namespace 五星缩水.utils
{
    class fiveCodeUtils
    {
        /// <summary>
        /// Returns the kept PlayOpenCodes in Utils.五星号码 order. Example: with Num条件容错 {0, 1}, a
        /// candidate rejected only by 跨度排除 (count 1) is kept, but one rejected by both 跨度排除 and
        /// 杀AC值 (count 2) is dropped.
        /// </summary>
        public static List<String> 五星号码生成(条件 tjObj)
        {
            List<String> s = new List<String>();
            List<String> z1 = new List<String>();
            // A fresh list is assigned on every call, so entries from an earlier call are dropped
            // even if nothing is kept this time.
            Utils.五星组选 = new List<String>();
            List<综合> 五星号码综合 = Utils.五星号码;
            // Read as [0] and [1] below, so it must be non-null and have at least two elements.
            int[] num条件容错 = tjObj.Num条件容错;
            foreach (综合 obj in 五星号码综合)
            {
                // A dictionary lets every filter add to one count; creating a new one per
                // candidate restarts the count at 0.
                Dictionary<String, int> 容错 = new Dictionary<String, int>();
                容错.Add("容错", 0);
                杀胆码(容错, obj, tjObj);
                杀定位(容错, obj, tjObj);
                和值排除(容错, obj, tjObj);
                跨度排除(容错, obj, tjObj);
                杀通码(容错, obj, tjObj);
                杀AC值(容错, obj, tjObj);
                和值尾排除(容错, obj, tjObj);
                杀质合(容错, obj, tjObj);
                杀奇偶(容错, obj, tjObj);
                杀大小(容错, obj, tjObj);
                杀路数(容错, obj, tjObj);
                特殊排除(容错, obj, tjObj);
                垃圾复试(容错, obj, tjObj);
                两码排除(容错, obj, tjObj);
                两码保留(容错, obj, tjObj);
                三码排除(容错, obj, tjObj);
                三码保留(容错, obj, tjObj);
                四码排除(容错, obj, tjObj);
                四码保留(容错, obj, tjObj);
                定位组合(容错, obj, tjObj);

                杀质合比(容错, obj, tjObj);
                杀奇偶比(容错, obj, tjObj);
                杀大小比(容错, obj, tjObj);
                直选排除(容错, obj, tjObj);

                // Inclusive on both ends.
                if (num条件容错[0] <= 容错["容错"] && 容错["容错"] <= num条件容错[1])
                {
                    // z1 records each Num组选胆码 already seen, so 五星组选 gets only the first kept code
                    // of each group while s gets every kept code.
                    if (!z1.Contains(obj.Num组选胆码))
                    {
                        z1.Add(obj.Num组选胆码);
                        Utils.五星组选.Add(obj.PlayOpenCode);
                    }
                    s.Add(obj.PlayOpenCode);
                }
            }
            return s;
        }

        /// <summary>
        /// Keeps only the candidates that 杀定位 does not reject; Num条件容错 and Utils.五星组选 play no part
        /// here.
        /// </summary>
        public static List<String> 五星定位杀号(条件 tjObj)
        {
            List<String> s = new List<String>();
            List<综合> 五星号码综合 = Utils.五星号码;
            foreach (综合 obj in 五星号码综合)
            {
                Dictionary<String, int> 容错 = new Dictionary<String, int>();
                容错.Add("容错", 0);
                杀定位(容错, obj, tjObj);
                if (容错["容错"] == 0)
                    s.Add(obj.PlayOpenCode);
            }
            return s;
        }

        /// <summary>
        /// Rejects when any non-empty group from 1 to 6 fails Utils.persistTwo, which signals
        /// failure by returning "错". Several failing groups still add only 1. An empty Num胆码 skips
        /// the check entirely.
        /// </summary>
        private static bool 杀胆码(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num胆码.Count > 0)
            {
                int[] num胆码容错 = tjObj.Num胆码容错;
                for (int i = 1; i <= 6; i++)
                {
                    // Throws KeyNotFoundException if either dictionary lacks this key.
                    List<int> numList = tjObj.Num胆码[i];
                    List<int> cbcslist = tjObj.Num胆码参数[i];
                    //验证胆号
                    if (numList.Count>0)
                    {
                        if (tjObj.Num胆码记重)
                        {
                            if (Utils.persistTwo(numList.ToArray(), cbcslist.ToArray(), _obj.Num号码)=="错")
                                flag = false;
                        }
                        else
                        {
                            if(Utils.persistTwo(numList.ToArray(),cbcslist.ToArray(),_obj.Num胆码) == "错")
                                flag = false;
                        }
                    }
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀号码质合
        private static bool 杀质合(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码质合.Count > 0)
            {
                // Rejects when the candidate's Num质合 string exactly equals any listed pattern.
                foreach (String num in tjObj.Num号码质合)
                {
                    if (_obj.Num质合.Equals(num))
                        flag = false;
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀和值
        private static bool 和值排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            // Compares text, not numbers: a sum of 7 matches "7" but not "07".
            if (tjObj.Num和值排除 != null && tjObj.Num和值排除.Contains(_obj.Num和值.ToString()))
                flag = false;
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀跨度
        private static bool 跨度排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num跨度.Count > 0)
            {
                // A plain membership test. 杀质合比, 杀AC值, 杀奇偶比, 杀大小比 and 和值尾排除 below use the same
                // test on their own values.
                if (tjObj.Num跨度.Contains(_obj.Num跨度))
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀质合比
        private static bool 杀质合比(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num质合比.Count > 0)
            {
                if (tjObj.Num质合比.Contains(_obj.Num质合比))
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀通码
        private static bool 杀通码(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num通码.Count > 0)
            {
                // Rejects when any digit of Num号码 is in the list; for example, the list {4}
                // rejects every code that contains a 4 anywhere.
                foreach (int num in _obj.Num号码)
                {
                    if (tjObj.Num通码.Contains(num))
                        flag = false;
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀ac值
        private static bool 杀AC值(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.NumAC值.Count > 0)
            {
                if (tjObj.NumAC值.Contains(_obj.NumAC))
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀奇偶
        private static bool 杀奇偶(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码奇偶.Count > 0)
            {
                // Same exact string match as 杀质合, applied to Num奇偶.
                foreach (String s in tjObj.Num号码奇偶)
                {
                    if (_obj.Num奇偶.Equals(s))
                        flag = false;
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀奇偶比
        private static bool 杀奇偶比(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num奇偶比.Count > 0)
            {
                if (tjObj.Num奇偶比.Contains(_obj.Num奇偶比))
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀大小
        private static bool 杀大小(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码大小.Count > 0)
            {
                // Same exact string match, applied to Num大小.
                foreach (String s in tjObj.Num号码大小)
                {
                    if (_obj.Num大小.Equals(s))
                        flag = false;
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀大小比
        private static bool 杀大小比(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num大小比.Count > 0)
            {
                if (tjObj.Num大小比.Contains(_obj.Num大小比))
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀路数
        private static bool 杀路数(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码012路.Count > 0)
            {
                // Same exact string match, applied to Num路数.
                foreach (String s in tjObj.Num号码012路)
                {
                    if (_obj.Num路数.Equals(s))
                        flag = false;
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀定位
        private static bool 杀定位(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            int count = 0;
            int[] num定位容错 = tjObj.Num定位容错.ToArray();
            // Counts the positions whose digit is in that position's list; a position with an
            // empty list never adds to count.
            if (tjObj.Num万位.Count > 0 && tjObj.Num万位.Contains(_obj.Million))
                count++;
            if (tjObj.Num千位.Count > 0 && tjObj.Num千位.Contains(_obj.Thousand))
                count++;
            if (tjObj.Num百位.Count > 0 && tjObj.Num百位.Contains(_obj.Hundred))
                count++;
            if (tjObj.Num十位.Count > 0 && tjObj.Num十位.Contains(_obj.Ten))
                count++;
            if (tjObj.Num个位.Count > 0 && tjObj.Num个位.Contains(_obj.Unit))
                count++;
            // When Num定位容错 is set, count must be one of its values. Lists 万位 {1,2} and 个位 {5} give
            // count 1 for 13093, so {0} rejects it and {1, 2} keeps it. When it is set but no
            // position lists are given, count is 0, so 0 must be listed to keep anything.
            if (num定位容错.Length != 0)
            {
                if (!num定位容错.Contains(count))
                {
                    flag = false;
                }
            } else
            {
                if (count > 0)
                {
                    flag = false;
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀和值尾
        private static bool 和值尾排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num和值尾.Count > 0)
            {
                if (tjObj.Num和值尾.Contains(_obj.Num和值尾))
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀特殊排除
        private static bool 特殊排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num特别排除.Count > 0)
            {
                // Each word is checked against its own flag and, separately, against Num形态, so one
                // word can reject through either route; a word that matches nothing has no effect.
                for (int i = 0; i < tjObj.Num特别排除.Count; i++)
                {
                    String tspd = tjObj.Num特别排除[i];
                    if (_obj.Num上山号 && tspd.Equals("上山"))
                        flag = false;
                    if (_obj.Num下山号 && tspd.Equals("下山"))
                        flag = false;
                    if (_obj.Num不连 && tspd.Equals("不连"))
                        flag = false;
                    if (_obj.Num2连 && tspd.Equals("2连"))
                        flag = false;
                    if (_obj.Num3连 && tspd.Equals("3连"))
                        flag = false;
                    if (_obj.Num4连 && tspd.Equals("4连"))
                        flag = false;
                    if (_obj.Num5连 && tspd.Equals("5连"))
                        flag = false;
                    if (_obj.Num形态.Equals(tspd))
                        flag = false;
                }
            }
            if (!flag)
                容错["容错"] += 1;
           return flag;
        }
        private static bool 垃圾复试(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num垃圾复试.Count > 0)
            {
                foreach (String[] strs in tjObj.Num垃圾复试)
                {
                    // Rejects when one array covers all five positions, with each digit found as a
                    // character in its position's string. For example, {"12","3","0","9","45"}
                    // rejects 13094 and 23095 but not 13194.
                    if (strs.Length == 5)
                    {
                        bool num万位 = false;
                        bool num千位 = false;
                        bool num百位 = false;
                        bool num十位 = false;
                        bool num个位 = false;
                        if (strs[0].Contains(_obj.Million.ToString()))
                            num万位 = true;
                        if (strs[1].Contains(_obj.Thousand.ToString()))
                            num千位 = true;
                        if (strs[2].Contains(_obj.Hundred.ToString()))
                            num百位 = true;
                        if (strs[3].Contains(_obj.Ten.ToString()))
                            num十位 = true;
                        if (strs[4].Contains(_obj.Unit.ToString()))
                            num个位 = true;
                        if (num千位 && num百位 && num十位 && num个位 && num万位)
                            flag = false;
                    }
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }
        //杀两码排除
        private static bool 两码排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码组合.ContainsKey("两码排除"))
            {
                foreach (String num in tjObj.Num号码组合["两码排除"])
                {
                    // Ignores position: both characters only need to appear somewhere in
                    // PlayOpenCode. So "11" matches any code with a single 1, and "35" matches
                    // 53000 as well as 35000.
                    if (num.Length == 2)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString())
                            && _obj.PlayOpenCode.Contains(num[1].ToString()))
                            flag = false;
                    }
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀两码保留
        private static bool 两码保留(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            // Rejects when no two-character entry is contained in the code. For entries
            // {"12","34"}, 51200 passes and 56789 fails. count only grows for length-2 entries but
            // is compared with the full array length, so any entry of another length means this
            // filter never rejects, and an empty array rejects every candidate.
            bool flag = true;
            int count = 0;
            if (tjObj.Num号码组合.ContainsKey("两码保留"))
            {
                String[] strs = tjObj.Num号码组合["两码保留"];
                foreach (String num in strs)
                {
                    if (num.Length == 2)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString())
                            && _obj.PlayOpenCode.Contains(num[1].ToString()))
                        {

                        }
                        else
                        {
                            count++;
                        }
                    }
                }
                if (count == strs.Length)
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀三码排除
        private static bool 三码排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码组合.ContainsKey("三码排除"))
            {
                String[] strs = tjObj.Num号码组合["三码排除"];
                foreach (String num in strs)
                {
                    // The same position-free test as 两码排除, using three characters.
                    if (num.Length == 3)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString()) && _obj.PlayOpenCode.Contains(num[1].ToString()) && _obj.PlayOpenCode.Contains(num[2].ToString()))
                            flag = false;
                    }
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀三码保留
        private static bool 三码保留(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            // The same counting as 两码保留, using three-character entries, including the same
            // behaviour for entries of other lengths and for an empty array.
            bool flag = true;
            int count = 0;
            if (tjObj.Num号码组合.ContainsKey("三码保留"))
            {
                String[] strs = tjObj.Num号码组合["三码保留"];
                foreach (String num in strs)
                {
                    if (num.Length == 3)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString()) && _obj.PlayOpenCode.Contains(num[1].ToString()) && _obj.PlayOpenCode.Contains(num[2].ToString()))
                        {

                        }
                        else
                        {
                            count++;
                        }
                    }
                }
                if (count == strs.Length)
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀四码排除
        private static bool 四码排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码组合.ContainsKey("四码排除"))
            {
                String[] strs = tjObj.Num号码组合["四码排除"];
                foreach (String num in strs)
                {
                    // The same position-free test, using four characters.
                    if (num.Length == 4)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString())
                            && _obj.PlayOpenCode.Contains(num[1].ToString())
                            && _obj.PlayOpenCode.Contains(num[2].ToString())
                            && _obj.PlayOpenCode.Contains(num[3].ToString()))
                            flag = false;
                    }
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀四码保留
        private static bool 四码保留(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            // The same counting as 两码保留, using four-character entries.
            bool flag = true;
            int count = 0;
            if (tjObj.Num号码组合.ContainsKey("四码保留"))
            {
                String[] strs = tjObj.Num号码组合["四码保留"];
                foreach (String num in strs)
                {
                    if (num.Length == 4)
                    {
                        if (_obj.PlayOpenCode.Contains(num[0].ToString())
                            && _obj.PlayOpenCode.Contains(num[1].ToString())
                            && _obj.PlayOpenCode.Contains(num[2].ToString())
                            && _obj.PlayOpenCode.Contains(num[3].ToString()))
                        {

                        }
                        else
                        {
                            count++;
                        }
                    }
                }
                if (count == strs.Length)
                    flag = false;
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀定位组合
        private static bool 定位组合(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            if (tjObj.Num号码组合.ContainsKey("定位组合"))
            {
                String[] strs = tjObj.Num号码组合["定位组合"];
                foreach (String num in strs)
                {
                    // Positional, with "*" as a wildcard: "1**9*" rejects every code whose 万位 is 1
                    // and 十位 is 9. Entries that are not exactly five characters long are skipped.
                    if (num.Length == 5)
                    {
                        bool num万位 = false;
                        bool num千位 = false;
                        bool num百位 = false;
                        bool num十位 = false;
                        bool num个位 = false;
                        if (num.Substring(0, 1).Equals("*") || num.Substring(0, 1).Equals(_obj.Million.ToString()))
                            num万位 = true;
                        if (num.Substring(1, 1).Equals("*") || num.Substring(1, 1).Equals(_obj.Thousand.ToString()))
                            num千位 = true;
                        if (num.Substring(2, 1).Equals("*") || num.Substring(2, 1).Equals(_obj.Hundred.ToString()))
                            num百位 = true;
                        if (num.Substring(3, 1).Equals("*") || num.Substring(3, 1).Equals(_obj.Ten.ToString()))
                            num十位 = true;
                        if (num.Substring(4, 1).Equals("*") || num.Substring(4, 1).Equals(_obj.Unit.ToString()))
                            num个位 = true;
                        if (num万位 && num千位 && num百位 && num十位 && num个位)
                            flag = false;
                    }
                }
            }
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }

        //杀直选
        private static bool 直选排除(Dictionary<String, int> 容错, 综合 _obj, 条件 tjObj)
        {
            bool flag = true;
            // Exact match on the whole code; a null list turns the check off.
            if (tjObj.Num直选排除 != null && tjObj.Num直选排除.Contains(_obj.PlayOpenCode))
                flag = false;
            if (!flag)
                容错["容错"] += 1;
            return flag;
        }
    }
}
