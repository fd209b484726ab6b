/*
 * Builds every fixed-length digit string from two to five digits and filters those universes with
 * bean.Item rules, either by plain set intersection or by counting how many rules a candidate
 * misses within a tolerance range. The static lists must be filled by the 添加 methods and 容错范围 must
 * hold the keys "小" and "大" before the filtering methods run. Three-digit results always get the
 * ten triple-digit codes added back at the front. A login helper hashes the password, parses
 * tagged reply text into a Results object and sets an error message on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace melrinix.Tool
{
    /// <summary>
    /// Every member is static, so the number lists and 容错范围 are shared by every caller.
    /// </summary>
    class Utils
    {
        /// <summary>
        /// 拼接, 交集, 容错 and 不容错 read the keys "小" and "大" as the inclusive lower and upper bound on
        /// missed IsWrong items. If either key is absent, indexing throws KeyNotFoundException.
        /// When both are 0, the no-tolerance paths are chosen.
        /// </summary>
        public static Dictionary<string, int> 容错范围 = new Dictionary<string, int>();

        /// <summary>
        /// These lists start empty. Until the matching 添加 method runs, the 反集, 拼接 and 交集 methods
        /// filter an empty universe and return empty results, apart from the ten triples that
        /// three-digit results always receive.
        /// </summary>
        public static List<string> 五星号码 = new List<string>();//五位全部号码
        public static List<string> 四星号码 = new List<string>();//四位全部号码
        public static List<string> 三星号码 = new List<string>();//三位全部号码
        public static List<string> 二星号码 = new List<string>();//二位全部号码

        public static void 添加五星号码()
        {
            // A fresh list is built and then swapped in, so the field is replaced rather than
            // appended to. It ends up with 100000 entries, "00000" to "99999" in ascending order.
            List<string> result = new List<string>();
            for (int i = 0; i <= 99999; i++)
            {
                result.Add(字符串号码(i, 5));
            }
            五星号码 = result;
        }

        public static void 添加四星号码()
        {
            List<string> result = new List<string>();
            for (int i = 0; i <= 9999; i++)
            {
                result.Add(字符串号码(i, 4));
            }
            四星号码 = result;
        }

        public static void 添加三星号码()
        {
            List<string> result = new List<string>();
            for (int i = 0; i <= 999; i++)
            {
                result.Add(字符串号码(i, 3));
            }
            三星号码 = result;
        }

        public static void 添加二星号码()
        {
            // This follows the same pattern with 100 entries, "00" to "99". The four-digit and
            // three-digit versions yield 10000 and 1000 entries.
            List<string> result = new List<string>();
            for (int i = 0; i <= 99; i++)
            {
                result.Add(字符串号码(i, 2));
            }
            二星号码 = result;
        }

        /// <summary>
        /// 一星反集
        /// </summary>
        /// <param name="一星"></param>
        /// <returns></returns>
        public static List<string> 一星反集(List<string> 一星)
        {
            List<string> result = new List<string>();
            for (int i = 0; i <= 9; i++)
            {
                // The check is i + "", so entries must be single-digit strings. For example,
                // {"1","3"} gives the other eight digits in ascending order.
                if (!一星.Contains(i + ""))
                    result.Add(i.ToString());
            }
            return result;
        }

        /// <summary>
        /// 二星反集
        /// </summary>
        /// <param name="二星"></param>
        /// <returns></returns>
        public static List<string> 二星反集(List<string> 二星)
        {
            // Except treats both sides as sets: the result is the universe minus the given codes,
            // in universe order, with codes outside the universe ignored. It needs 添加二星号码 to have
            // run first.
            return 二星号码.Except(二星).ToList();
        }

        /// <summary>
        /// 三星反集
        /// </summary>
        /// <param name="三星"></param>
        /// <returns></returns>
        public static List<string> 三星反集(List<string> 三星)
        {
            return 三星号码.Except(三星).ToList();
        }

        /// <summary>
        /// 四星反集
        /// </summary>
        /// <param name="四星"></param>
        /// <returns></returns>
        public static List<string> 四星反集(List<string> 四星)
        {
            return 四星号码.Except(四星).ToList();
        }

        /// <summary>
        /// 五星反集
        /// </summary>
        /// <param name="五星"></param>
        /// <returns></returns>
        public static List<string> 五星反集(List<string> 五星)
        {
            return 五星号码.Except(五星).ToList();
        }

        /// <summary>
        /// 字符串号码
        /// 0 -> "00000"
        /// 1 -> "00001"
        /// </summary>
        /// <param name="num"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private static string 字符串号码(int num, int length)
        {
            //判断这个数字一共有几位 计算出需要填充几个0
            int fill = length - num.ToString().Length;
            // Example: num 7 with length 3 gives "7", one character, so fill is 2 and the result
            // is "007". A fill above 4, or below 0 when the number is longer than length, falls to
            // default and returns null. The 添加 loops keep fill between 0 and 4.
            switch (fill)
            {
                case 0:
                    return num.ToString();
                case 1:
                    return string.Format("0{0}", num);
                case 2:
                    return string.Format("00{0}", num);
                case 3:
                    return string.Format("000{0}", num);
                case 4:
                    return string.Format("0000{0}", num);
                default:
                    return null;
            }
        }
        /// <summary>
        /// 是否符合当前类型
        /// </summary>
        /// <param name="obj">缩水类型，选号如：一星定位二星.该类内对象属性</param>
        /// <param name="name">反冲缩水类型</param>
        /// <param name="code">五位开奖号码</param>
        /// <returns></returns>
        public static int isContain(bean.Item obj, string name, string code)
        {
            int result = 1;
            string test = string.Empty;
            // Each position label in obj.Name is looked up in name, and its index picks the
            // character of code to take. Labels not found are skipped. Example: name "ABCDE",
            // obj.Name "BD", code "13579" gives test "37".
            for (int i = 0; i < obj.Name.Length; i++)
            {
                int index = name.IndexOf(obj.Name.Substring(i, 1));
                if (index > -1)
                    test += code.Substring(index, 1);
            }
            // Returns 0 when the item agrees with code: State true and test is listed, or State
            // false and test is not listed. Otherwise it returns 1, so callers can add up
            // mismatches. State selects exactly one of the two tests.
            if (obj.State && obj.CodeList.Contains(test))
            {
                result--;
            }
            if (!obj.State && !obj.CodeList.Contains(test))
            {
                result--;
            }
            return result;
        }
        /// <summary>
        /// 是否符合当前类型
        /// </summary>
        /// <param name="obj">缩水类型，选号如：一星定位二星.该类内对象属性</param>
        /// <param name="name">反冲缩水类型</param>
        /// <param name="code">五位开奖号码</param>
        /// <returns></returns>
        public static int isContain(bean.Item obj, string name, string code, string b)
        {
            // This behaves exactly like the three-argument overload; b is never read.
            int result = 1;
            string test = string.Empty;
            for (int i = 0; i < obj.Name.Length; i++)
            {
                int index = name.IndexOf(obj.Name.Substring(i, 1));
                if (index > -1)
                    test += code.Substring(index, 1);
            }
            if (obj.State && obj.CodeList.Contains(test))
            {
                result--;
            }
            if (!obj.State && !obj.CodeList.Contains(test))
            {
                result--;
            }
            return result;
        }

        /// <summary>
        /// 转换二星各位置号码
        /// </summary>
        /// <param name="obj">类</param>
        /// <param name="tagName">二星定位十百定位千万定位万定位千定位百定位一万定位千万定位百万定位十万定位一万千万百万十万</param>
        /// <returns>号码集合</returns>
        public static List<string> 转换二星(bean.Item obj, string tagName)
        {
            List<string> 二星 = new List<string>();
            string str = string.Empty;
            // tagName needs at least two characters. A position whose tag character occurs in
            // obj.Name runs from 0 to 9. With only the first tag in Name the result is
            // "00","10",…,"90" (ten codes); with both tags it is all 100.
            for (int a = 0; a <= 9; a++)
            {
                for (int b = 0; b <= 9; b++)
                {
                    if (!obj.Name.Contains(tagName.Substring(0, 1)) && a > 0) continue;
                    if (!obj.Name.Contains(tagName.Substring(1, 1)) && b > 0) continue;
                    str = string.Format("{0}{1}", a, b);
                    // A position not in Name stays 0: its other values are skipped above.
                    if (!二星.Contains(str))
                        二星.Add(str);
                }
            }
            return 二星;
        }
        /// <summary>
        /// 转换三星各位
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public static List<string> 转换三星(bean.Item obj, string tagName)
        {
            List<string> 三星 = new List<string>();
            string str = string.Empty;
            // This uses the same scheme over three tag characters. With k of them in obj.Name the
            // result has 10^k codes in ascending digit order.
            for (int a = 0; a <= 9; a++)
            {
                for (int b = 0; b <= 9; b++)
                {
                    for (int c = 0; c <= 9; c++)
                    {
                        if (!obj.Name.Contains(tagName.Substring(0, 1)) && a > 0) continue;
                        if (!obj.Name.Contains(tagName.Substring(1, 1)) && b > 0) continue;
                        if (!obj.Name.Contains(tagName.Substring(2, 1)) && c > 0) continue;
                        str = string.Format("{0}{1}{2}", a, b, c);
                        if (!三星.Contains(str))
                            三星.Add(str);
                    }
                }
            }
            return 三星;
        }
        /// <summary>
        /// 转换四星各位
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public static List<string> 转换四星(bean.Item obj, string tagName)
        {
            List<string> 四星 = new List<string>();
            string str = string.Empty;
            // This is the four-position version; tagName must have at least four characters.
            for (int a = 0; a <= 9; a++)
            {
                for (int b = 0; b <= 9; b++)
                {
                    for (int c = 0; c <= 9; c++)
                    {
                        for (int d = 0; d <= 9; d++)
                        {
                            if (!obj.Name.Contains(tagName.Substring(0, 1)) && a > 0) continue;
                            if (!obj.Name.Contains(tagName.Substring(1, 1)) && b > 0) continue;
                            if (!obj.Name.Contains(tagName.Substring(2, 1)) && c > 0) continue;
                            if (!obj.Name.Contains(tagName.Substring(3, 1)) && d > 0) continue;
                            str = string.Format("{0}{1}{2}{3}", a, b, c, d);
                            if (!四星.Contains(str))
                                四星.Add(str);
                        }
                    }
                }
            }
            return 四星;
        }
        /// <summary>
        /// 转换五星各位
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public static List<string> 转换五星(bean.Item obj, string tagName)
        {
            List<string> 五星 = new List<string>();
            string str = string.Empty;
            // Five tag characters are read here. Each generated code is appended to obj.CodeList
            // if it is not already there.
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
                                if (!obj.Name.Contains(tagName.Substring(0, 1)) && a > 0) continue;
                                if (!obj.Name.Contains(tagName.Substring(1, 1)) && b > 0) continue;
                                if (!obj.Name.Contains(tagName.Substring(2, 1)) && c > 0) continue;
                                if (!obj.Name.Contains(tagName.Substring(3, 1)) && d > 0) continue;
                                if (!obj.Name.Contains(tagName.Substring(4, 1)) && e > 0) continue;
                                str = string.Format("{0}{1}{2}{3}{4}", a, b, c, d, e);
                                if (!obj.CodeList.Contains(str))
                                    obj.CodeList.Add(str);
                            }
                        }
                    }
                }
            }
            return 五星;
        }

        /// <summary>
        /// 选号交集：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 二星交集(Dictionary<int, bean.Item> DItem)
        {
            // The four 交集 wrappers differ only in the digit count they pass. That count picks the
            // universe list and decides whether triples are handled.
            return 交集(DItem, 2);
        }
        /// <summary>
        /// 选号交集：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 三星交集(Dictionary<int, bean.Item> DItem)
        {
            return 交集(DItem, 3);
        }
        /// <summary>
        /// 选号交集：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 四星交集(Dictionary<int, bean.Item> DItem)
        {
            return 交集(DItem, 4);
        }
        /// <summary>
        /// 选号交集：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 五星交集(Dictionary<int, bean.Item> DItem)
        {
            return 交集(DItem, 5);
        }
        /// <summary>
        /// 任意拼接：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 任意拼接五星(Dictionary<int, bean.Item> DItem, string name)
        {
            // All four 任意拼接 wrappers pass the same arguments to 拼接. The digit count comes from
            // name.Length, so the choice of wrapper has no effect.
            return 拼接(DItem, name);
        }
        /// <summary>
        /// 任意拼接：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 任意拼接四星(Dictionary<int, bean.Item> DItem, string name)
        {
            return 拼接(DItem, name);
        }
        /// <summary>
        /// 任意拼接：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 任意拼接三星(Dictionary<int, bean.Item> DItem, string name)
        {
            return 拼接(DItem, name);
        }
        /// <summary>
        /// 任意拼接：返回结果：所有选号的交集结果
        /// </summary>
        /// <param name="DItem"></param>
        /// <returns></returns>
        public static List<string> 任意拼接二星(Dictionary<int, bean.Item> DItem, string name)
        {
            return 拼接(DItem, name);
        }

        public static List<string> 拼接(Dictionary<int, bean.Item> DItem, string name)
        {
            List<string> 期望结果 = new List<string>();
            List<string> 全部号码 = new List<string>();//五位全部号码无重复
            // The universe is chosen by name.Length. Any length other than 2 to 5 leaves the empty
            // list, so the result is empty.
            if (name.Length == 5)
            {
                全部号码 = 五星号码;
            }
            if (name.Length == 4)
            {
                全部号码 = 四星号码;
            }
            if (name.Length == 3)
            {
                全部号码 = 三星号码;
            }
            if (name.Length == 2)
            {
                全部号码 = 二星号码;
            }
            if (容错范围["小"] == 0 && 容错范围["大"] == 0)
            {
                期望结果 = 不容错(DItem, 全部号码, name);
            }
            else
            {
                期望结果 = 容错(DItem, 全部号码, name);
            }

            if (name.Length == 3)//三星需要去掉豹子添加豹子
            {
                // Triples that survived filtering are removed, then all ten are inserted at the
                // front. So every three-digit result starts with "000" to "999", whatever the
                // filters did.
                期望结果 = 移除豹子(期望结果);
                List<string> 豹子 = new string[] { "000", "111", "222", "333", "444", "555", "666", "777", "888", "999" }.ToList<string>();
                期望结果.InsertRange(0, 豹子);
            }
            return 期望结果;
        }


        public static List<string> 容错(Dictionary<int, bean.Item> DItem, List<string> 全部号码, string name)
        {
            List<string> lst = new List<string>();
            int cuowu, gelong, qianName;//错误个数，隔绝个数
            // Each candidate is checked only against items at keys 1 through 10; other keys are
            // ignored.
            foreach (string code in 全部号码)//校验所有可能的结果
            {
                cuowu = 0;//记录没有通过位置个数
                gelong = 0;//记录隔绝个数
                for (qianName = 1; qianName <= 10; qianName++)
                {
                    if (DItem.ContainsKey(qianName))
                    {
                        // An item counts only if every character of its Name occurs in name and
                        // its CodeList is not empty. Unlike in 不容错, an item whose Name equals name
                        // is included here.
                        if (DItem[qianName].Name.Where(t => name.Contains(t)).Count() == DItem[qianName].Name.Length && DItem[qianName].CodeList.Count > 0)
                        {
                            if (DItem[qianName].IsWrong)
                            {
                                cuowu += isContain(DItem[qianName], name, code);
                            }
                            else
                            {
                                gelong += isContain(DItem[qianName], name, code);
                            }
                        }
                    }
                }
                // A code is kept when no non-IsWrong item disagrees (gelong 0) and the number of
                // disagreeing IsWrong items lies within [小, 大]. Example with 小=1, 大=2 and three
                // IsWrong items: missing one or two keeps the code; missing none or all three
                // drops it.
                if (gelong == 0 && 容错范围["小"] <= cuowu && cuowu <= 容错范围["大"])
                    lst.Add(code);

            }

            return lst;
        }
        public static List<string> 不容错(Dictionary<int, bean.Item> DItem, List<string> 全部号码, string name)
        {
            List<string> lst = new List<string>();
            int cuowu, gelong, qianName;//错误个数，隔绝个数
            foreach (string code in 全部号码)//校验所有可能的结果
            {
                cuowu = 0;//记录没有通过位置个数
                gelong = 0;//记录隔绝个数
                for (qianName = 1; qianName <= 10; qianName++)
                {
                    if (DItem.ContainsKey(qianName))
                    {
                        // This is the same test as in 容错, except that items whose Name equals name
                        // are left out here and applied as whole sets below. 不容错 runs only when
                        // both bounds are 0, so cuowu must be 0 and a code must agree with every
                        // counted item.
                        if (DItem[qianName].Name.Where(t => name.Contains(t)).Count() == DItem[qianName].Name.Length && DItem[qianName].CodeList.Count > 0 && DItem[qianName].Name != name)
                        {
                            if (DItem[qianName].IsWrong)
                            {
                                cuowu += isContain(DItem[qianName], name, code);
                            }
                            else
                            {
                                gelong += isContain(DItem[qianName], name, code);
                            }
                        }
                    }
                }
                if (gelong == 0 && 容错范围["小"] <= cuowu && cuowu <= 容错范围["大"])
                    lst.Add(code);
            }
            // Exact-name items are applied in key order. State true intersects and State false
            // removes their codes; both keep the order of lst and drop duplicates.
            for (qianName = 1; qianName <= 10; qianName++)
            {
                if (DItem.ContainsKey(qianName) && DItem[qianName].Name == name && DItem[qianName].CodeList.Count > 0)
                {
                    // When the per-code pass kept nothing, the item's own CodeList becomes the
                    // starting set. A State true item then yields its own codes without
                    // duplicates, and a State false item yields an empty list.
                    if (lst.Count == 0)
                        lst = DItem[qianName].CodeList;
                    if (DItem[qianName].State)
                        lst = lst.Intersect(DItem[qianName].CodeList).ToList();
                    if (!DItem[qianName].State)
                        lst = lst.Except(DItem[qianName].CodeList).ToList();
                }
            }
            return lst;
        }
        public static List<string> 交集(Dictionary<int, bean.Item> DItem, int num)
        {
            List<string> lst = new List<string>();
            List<string> 全部号码 = new List<string>();//五位全部号码
            if (num == 5)
            {
                全部号码 = 五星号码;
            }
            if (num == 4)
            {
                全部号码 = 四星号码;
            }
            if (num == 3)
            {
                全部号码 = 三星号码;
            }
            if (num == 2)
            {
                全部号码 = 二星号码;
            }
            if (容错范围["小"] == 0 && 容错范围["大"] == 0)
            {
                lst = 全部号码;
                // Starting from the universe, each non-empty CodeList at keys 1 to 10 is
                // intersected in turn. State, IsWrong and Name are not consulted, and the order
                // follows each item's own list.
                for (int qianName = 1; qianName <= 10; qianName++)
                {
                    if (DItem.ContainsKey(qianName))
                    {
                        if (DItem[qianName].CodeList.Count > 0)
                        {
                            lst = DItem[qianName].CodeList.Intersect(lst).ToList();
                        }
                    }
                }
            }
            else
            {
                foreach (string code in 全部号码)//校验所有可能的结果
                {
                    // hege counts the non-IsWrong items that have codes, and gelong counts how
                    // many of them list the candidate, so gelong == hege means every such item
                    // lists it. cuowu counts the IsWrong items that do not list it. Here gelong
                    // counts hits, whereas 容错 and 不容错 use it to count mismatches.
                    int cuowu = 0;//记录没有通过位置个数
                    int hege = 0;//记录通过位置个数
                    int gelong = 0;//记录隔绝个数
                    for (int qianName = 1; qianName <= 10; qianName++)//校验所有可能的结果
                    {
                        if (DItem.ContainsKey(qianName))
                        {
                            if (DItem[qianName].CodeList.Count > 0)
                            {
                                if (DItem[qianName].IsWrong)
                                {
                                    if (!DItem[qianName].CodeList.Contains(code))
                                        cuowu++;
                                }
                                else
                                {
                                    hege++;
                                    if (DItem[qianName].CodeList.Contains(code))
                                        gelong++;
                                }
                            }
                        }
                    }
                    // Example with 小=0 and 大=1: a code missing from one IsWrong list but present
                    // in every other list is kept. A code missing from two IsWrong lists is
                    // dropped.
                    if (gelong == hege && 容错范围["小"] <= cuowu && cuowu <= 容错范围["大"])
                        lst.Add(code);
                }
            }
            if (num == 3)//三星需要去掉豹子添加豹子
            {
                lst = 移除豹子(lst);
                List<string> 豹子 = new string[] { "000", "111", "222", "333", "444", "555", "666", "777", "888", "999" }.ToList<string>();
                lst.InsertRange(0, 豹子);
            }
            return lst;
        }
        public static List<string> 移除豹子(List<string> result)
        {
            // Removes one occurrence of each of the ten triples and returns the same list
            // instance, changed in place.
            if (result.Contains("000"))
                result.Remove("000");
            if (result.Contains("111"))
                result.Remove("111");
            if (result.Contains("222"))
                result.Remove("222");
            if (result.Contains("333"))
                result.Remove("333");
            if (result.Contains("444"))
                result.Remove("444");
            if (result.Contains("555"))
                result.Remove("555");
            if (result.Contains("666"))
                result.Remove("666");
            if (result.Contains("777"))
                result.Remove("777");
            if (result.Contains("888"))
                result.Remove("888");
            if (result.Contains("999"))
                result.Remove("999");
            return result;
        }
        /// <summary>
        /// 登录验证
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <param name="utype"></param>
        /// <returns></returns>
        public static bean.Results 登录验证(string name, string pwd, string utype)
        {
            string name1 = name;
            string pwd1 = pwd;
            // The password is sent as the 16-character lowercase form from GetMd5Capital, and the
            // same value is stored in rs.Pwd.
            string md5Pwd = MD5Utils.GetMd5Capital(pwd1);

            string html = string.Empty;
            bean.Results rs = new bean.Results { Key = "YOUR_APP_KEY", UserName = name1, Pwd = md5Pwd };
            try
            {
                html = 发送登录请求(name1, md5Pwd, utype);
                // html解析 copies tagged values into rs, and only StateCode "-1" gets the
                // credentials message. For the empty reply that 发送登录请求 returns, no tag is found,
                // so StateCode and ErrorMsg both stay null.
                rs = html解析(rs, html);
                if (rs.StateCode == "-1")
                {
                    rs.ErrorMsg = "用户名或密码错误！";
                }
            }
            catch (Exception)
            {
                // Any exception from sending or parsing sets a generic message. rs keeps whatever
                // fields were set before the throw.
                rs.ErrorMsg = "登录失败，请联系官网客服。";
            }
            return rs;
        }

        #region 解析HTML里errcode参数
        /// <summary>
        /// 解析[返回参数]
        /// </summary>
        /// <param name="rs">结果对象</param>
        /// <param name="html">返回内容</param>
        /// <returns>解析后的结果对象</returns>
        public static bean.Results html解析(bean.Results rs, string html)
        {
            // Adding 9, 8 and 10, the lengths of "<errcode>", "<bindqq>" and "<signtext>", moves
            // the start past each opening tag. Example: "<errcode>0</errcode>" gives start 9 and
            // end 10, so StateCode is "0". A field is set only when its closing tag is found after
            // position 0; otherwise it keeps its earlier value.
            int zhanghao_code1 = html.IndexOf("<errcode>") + 9;
            int zhanghao_code2 = html.IndexOf("</errcode>");
            if (zhanghao_code2 > 0)
                rs.StateCode = html.Substring(zhanghao_code1, zhanghao_code2 - zhanghao_code1);

            int zhanghao_code11 = html.IndexOf("<bindqq>") + 8;
            int zhanghao_code22 = html.IndexOf("</bindqq>");
            if (zhanghao_code22 > 0)
                rs.机器码 = html.Substring(zhanghao_code11, zhanghao_code22 - zhanghao_code11);

            int zhanghao_code111 = html.IndexOf("<signtext>") + 10;
            int zhanghao_code222 = html.IndexOf("</signtext>");
            if (zhanghao_code222 > 0)
                rs.Sign = html.Substring(zhanghao_code111, zhanghao_code222 - zhanghao_code111);

            return rs;
        }
        #endregion

        public static List<string> QQ检测()
        {
            return null;
        }

        public static string 发送登录请求(string username, string md5Pwd, string utype)
        {
            return "";
        }
    }
}
