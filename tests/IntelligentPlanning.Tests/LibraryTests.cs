using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xunit;
using Item = melrinix.bean.Item;
using 四条件 = 四星缩水.bean.条件;
using 五条件 = 五星缩水.bean.条件;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// The 缩水 libraries and bean.Model. fourCodeUtils, fiveCodeUtils and melrinix.Tool.Utils are
    /// internal to verify.exe, so they are called through reflection. Their pools are static, so the
    /// tests stay in this one class (xunit runs one class's tests one after another).
    /// </summary>
    public class LibraryTests
    {
        static object Call(string type, string method, params object[] args)
        {
            MethodInfo m = typeof(global::bean.Model).Assembly.GetType(type, true)
                .GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            try { return m.Invoke(null, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        static List<string> 四星号码生成(四条件 tj) { return (List<string>)Call("四星缩水.utils.fourCodeUtils", "四星号码生成", tj); }
        static List<string> Mel(string method, params object[] args) { return (List<string>)Call("melrinix.Tool.Utils", method, args); }

        static void 五星号码池()
        {
            if (五星缩水.Utils.五星号码.Count != 100000) 五星缩水.Utils.添加任五星号码();
        }

        // 四星: 胆码 keys 1–4 must exist (the filter indexes them), an empty group is skipped.
        static 四条件 四星条件(int 下限, int 上限)
        {
            var tj = new 四条件();
            for (int i = 1; i <= 4; i++) { tj.Num胆码[i] = new List<int>(); tj.Num胆码参数[i] = new List<int>(); }
            tj.Num胆码容错 = new[] { 0, 0 };
            tj.Num千位.AddRange(new[] { 1, 2 });
            tj.Num百位.AddRange(new[] { 1, 2 });
            tj.Num十位.Add(3);
            tj.Num个位.AddRange(new[] { 3, 4 });
            tj.Num定位容错 = new[] { 4, 4 };          // all four positions must hit
            tj.Num特别排除.Add("两个对子", true);      // AABB
            tj.Num条件容错 = new[] { 下限, 上限 };
            return tj;
        }

        [Fact]
        public void 四星号码生成_按条件过滤并按组选去重()
        {
            四星缩水.Utils.添加任四星号码();

            // {1,2}{1,2}3{3,4} gives 8 numbers; 1133 and 2233 are 两个对子.
            Assert.Equal(new[] { "1134", "1233", "1234", "2133", "2134", "2234" }, 四星号码生成(四星条件(0, 0)));
            // 2133 and 2134 share the groups of 1233 and 1234.
            Assert.Equal(new[] { "1134", "1233", "1234", "2234" }, 四星缩水.Utils.四星组选);

            // Tolerance {1,1}: exactly one failed check. Both bounds are inclusive.
            List<string> 一错 = 四星号码生成(四星条件(1, 1));
            Assert.Contains("1133", 一错);        // 定位 hits, 两个对子: one failure
            Assert.Contains("0012", 一错);        // 定位 misses only
            Assert.DoesNotContain("1134", 一错);  // no failure: below the lower bound
            Assert.DoesNotContain("0011", 一错);  // 定位 misses and 两个对子: above the upper bound
            // 9992 miss 定位, of which 270 - 2 are AABB; plus 1133 and 2233.
            Assert.Equal(9992 - 268 + 2, 一错.Count);

            // 垃圾复试: each entry is matched on its own; only 2234 has all four places in one entry.
            四条件 复试 = 四星条件(0, 0);
            复试.Num垃圾复试.Add(new[] { "1", "1", "3", "3" });
            复试.Num垃圾复试.Add(new[] { "2", "2", "3", "4" });
            Assert.Equal(new[] { "1134", "1233", "1234", "2133", "2134" }, 四星号码生成(复试));

            // 9 and 0 count as a run: 8901 is a 4连 as in the 五星 table.
            Assert.True(四星缩水.Utils.缩水号码属性(new 四星缩水.bean.综合("0,8,9,0,1")).Num4连);
        }

        [Fact]
        public void 五星号码生成_按条件过滤并按组选去重()
        {
            五星号码池();
            Func<int, int, 五条件> 条件 = (下限, 上限) =>
            {
                var tj = new 五条件();
                tj.Num万位.Add(1); tj.Num千位.Add(2);
                tj.Num百位.AddRange(new[] { 3, 4 }); tj.Num十位.AddRange(new[] { 3, 4 });
                tj.Num个位.Add(5);
                tj.Num定位容错.Add(5);                 // all five positions must hit
                tj.Num和值排除 = new[] { "14" };       // 12335
                tj.Num条件容错 = new[] { 下限, 上限 };
                return tj;
            };

            Assert.Equal(new[] { "12345", "12435", "12445" }, (List<string>)Call("五星缩水.utils.fiveCodeUtils", "五星号码生成", 条件(0, 0)));
            Assert.Equal(new[] { "12345", "12445" }, 五星缩水.Utils.五星组选);   // 12435 is group 12345

            var 一错 = (List<string>)Call("五星缩水.utils.fiveCodeUtils", "五星号码生成", 条件(1, 1));
            Assert.Contains("12335", 一错);        // 定位 hits, sum 14
            Assert.Contains("00058", 一错);        // 定位 misses, sum 13
            Assert.DoesNotContain("12345", 一错);  // no failure
            Assert.DoesNotContain("00059", 一错);  // misses and sum 14
            // 99996 miss 定位; 2710 five-digit numbers sum to 14, one of them (12335) hits.
            Assert.Equal(99996 - 2709 + 1, 一错.Count);
        }

        [Fact]
        public void 五星定位杀号_容错为空时任一命中即杀()
        {
            五星号码池();
            var tj = new 五条件();
            foreach (var 位 in new[] { tj.Num万位, tj.Num千位, tj.Num百位, tj.Num十位, tj.Num个位 })
                位.AddRange(Enumerable.Range(1, 9));   // a hit is any non-zero digit

            Assert.Equal(new[] { "00000" }, (List<string>)Call("五星缩水.utils.fiveCodeUtils", "五星定位杀号", tj));

            tj.Num定位容错.AddRange(new[] { 0, 2 });   // keep 0 or 2 hits: 1 + C(5,2)·9·9
            var 留 = (List<string>)Call("五星缩水.utils.fiveCodeUtils", "五星定位杀号", tj);
            Assert.Equal(811, 留.Count);
            Assert.Contains("10010", 留);
            Assert.DoesNotContain("10000", 留);
        }

        [Fact]
        public void melrinix_反集()
        {
            Assert.Equal(new[] { "0", "1", "2", "4", "5", "6", "8", "9" }, Mel("一星反集", new List<string> { "3", "7" }));

            // Each 反集 is its pool (zero-padded, ascending) less the given list.
            Call("melrinix.Tool.Utils", "添加二星号码");
            Call("melrinix.Tool.Utils", "添加三星号码");
            Call("melrinix.Tool.Utils", "添加四星号码");
            Call("melrinix.Tool.Utils", "添加五星号码");
            var 去掉 = new Dictionary<string, string[]>
            {
                { "二星", new[] { "07", "42" } }, { "三星", new[] { "007" } },
                { "四星", new[] { "0420" } }, { "五星", new[] { "00009", "90000" } },
            };
            foreach (var p in 去掉)
            {
                var 池 = (List<string>)typeof(global::bean.Model).Assembly.GetType("melrinix.Tool.Utils")
                    .GetField(p.Key + "号码", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                Assert.Equal(p.Value, Mel(p.Key + "反集", 池.Except(p.Value).ToList()));
            }
        }

        [Fact]
        public void melrinix_交集()
        {
            var 范围 = (Dictionary<string, int>)typeof(global::bean.Model).Assembly.GetType("melrinix.Tool.Utils")
                .GetField("容错范围", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            Call("melrinix.Tool.Utils", "添加二星号码");
            Call("melrinix.Tool.Utils", "添加三星号码");

            // 0/0: plain intersection with the pool; an empty CodeList is skipped.
            范围["小"] = 0; 范围["大"] = 0;
            var d = new Dictionary<int, Item>
            {
                { 1, new Item { CodeList = { "12", "34", "56", "xx" } } },
                { 2, new Item { CodeList = { "34", "56", "78" } } },
                { 3, new Item() },
            };
            Assert.Equal(new[] { "34", "56" }, Mel("二星交集", d));
            // 三星: triples are dropped and all ten put in front.
            var 三 = Mel("三星交集", new Dictionary<int, Item> { { 1, new Item { CodeList = { "123", "555" } } } });
            Assert.Equal(new[] { "000", "111", "222", "333", "444", "555", "666", "777", "888", "999", "123" }, 三);

            // Range 1..1: a code must be in every IsWrong=false item and miss exactly one IsWrong item.
            范围["小"] = 1; 范围["大"] = 1;
            d = new Dictionary<int, Item>
            {
                { 1, new Item { CodeList = { "12", "34", "91" } } },
                { 2, new Item { CodeList = { "12", "56" } } },
                { 3, new Item { IsWrong = false, CodeList = { "12", "34", "56", "78" } } },
            };
            // 12 misses none, 78 misses both, 91 misses one but is not in item 3.
            Assert.Equal(new[] { "34", "56" }, Mel("二星交集", d));
            范围["小"] = 0; 范围["大"] = 0;
        }

        [Fact]
        public void melrinix_转换()
        {
            // With every tag position in Name each 转换 gives all codes of its width, ascending.
            var 二 = Mel("转换二星", new Item { Name = "千万" }, "万千");
            Assert.Equal(Enumerable.Range(0, 100).Select(i => i.ToString("00")), 二);
            var 三 = Mel("转换三星", new Item { Name = "万千百" }, "万千百");
            Assert.Equal(Enumerable.Range(0, 1000).Select(i => i.ToString("000")), 三);
            var 四 = Mel("转换四星", new Item { Name = "万千百十" }, "万千百十");
            Assert.Equal(Enumerable.Range(0, 10000).Select(i => i.ToString("0000")), 四);

            // A tag position not in Name stays 0 (these calls never returned before).
            List<string>[] 左出 = null;
            var t = new System.Threading.Thread(() => 左出 = new[]
            {
                Mel("转换二星", new Item { Name = "万" }, "万千"),
                Mel("转换三星", new Item { Name = "万十" }, "万千十"),
            }) { IsBackground = true };
            t.Start();
            Assert.True(t.Join(TimeSpan.FromSeconds(10)), "转换 never returned");
            Assert.Equal(Enumerable.Range(0, 10).Select(i => i + "0"), 左出[0]);
            Assert.Equal(Enumerable.Range(0, 100).Select(i => i / 10 + "0" + i % 10), 左出[1]);
        }

        [Fact]
        public void bean_Model_规整期号与号码()
        {
            var m = new global::bean.Model("20190412-056", "1,2,3,4,5");
            Assert.Equal("20190412-056", m.Expect);
            Assert.Equal("20190412", m.Date);
            Assert.Equal(56, m.Num);
            Assert.Equal("12345", m.Opencode);

            Assert.Equal(123, new global::bean.Model("20190412-0123", "").Num);
            Assert.Equal("20190412-056", new global::bean.Model("20190412056", "").Expect);
            Assert.Equal("20190412-005", new global::bean.Model("2019041205", "").Expect);
            Assert.Equal("20190412-056", new global::bean.Model("190412056", "").Expect);

            // 6 to 8 characters are kept as they are and read whole as Num; Date stays empty.
            var 短 = new global::bean.Model("1234567", "");
            Assert.Equal("1234567", 短.Expect);
            Assert.Equal(1234567, 短.Num);
            Assert.Equal("", 短.Date);

            // Any other length leaves the period empty, and parsing it throws.
            Assert.Throws<FormatException>(() => new global::bean.Model("12345", ""));
        }
    }
}
