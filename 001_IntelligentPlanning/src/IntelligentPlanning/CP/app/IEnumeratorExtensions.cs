/*
 * Joins sequences into separated strings and offers hand-written, list-returning versions of
 * common query operations: max, min, sort, group, sum, count, first match, projection and
 * filtering. The two join methods are extensions on non-generic IEnumerable. The rest are declared
 * without this, so they are called through the class name, as in IEnumeratorExtensions.Where(list,
 * x => x.Ok). Each method enumerates its input at most once, in order, and calls its delegate once
 * per visited item. The list-returning methods are eager, so later changes to the source do not
 * alter a returned list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// IEnumerable枚举类型的扩展接口
    /// </summary>
    public static class IEnumeratorExtensions
    {
        /// <summary>
        /// 将IEnumerator对象的值用分隔符隔开拼接成为字符串
        /// </summary>
        /// <param name="value">要拼接的IEnumerator对象</param>
        /// <param name="splitString">分割字符串</param>
        /// <returns>返回一个由分隔符隔开的字符串</returns>
        public static string ToSplitString(this IEnumerable value, string splitString = ",")
        {
            // A separator is appended after every non-null item and the last one is cut off
            // afterwards. Null items are skipped entirely, so [1, null, 2] with "," yields "1,2",
            // and an empty or all-null input yields "".
            var sb = new StringBuilder();
            foreach (object obj in value)
            {
                if (obj != null)
                {
                    sb.Append(obj.ToString());
                    sb.Append(splitString);
                }
            }
            // The trailing separator is removed only when something was written and the separator
            // is not empty, so the subtraction never reaches below the start of the buffer.
            if (sb.Length != 0 && splitString.Length != 0)
                sb.Remove(sb.Length - splitString.Length, splitString.Length);
            return sb.ToString();
        }


        /// <summary>
        /// 将IEnumerator对象的值用分隔符隔开拼接成为字符串
        /// </summary>
        /// <param name="value">要拼接的IEnumerator对象</param>
        /// <param name="numberCount">数字枚举对象的数字长度，起到一个截取长度的作用</param>
        /// <param name="splitString">分割字符串</param>
        /// <returns>返回一个由逗号、空格或其它分隔符隔开的字符串</returns>
        public static string ToSplitNumberString(this IEnumerable value, int numberCount, string splitString = ",")
        {
            var sb = new StringBuilder();
            foreach (object obj in value)
            {
                if (obj != null)
                {
                    // PadLeft only widens: each value gets leading zeros up to numberCount
                    // characters, but a longer value is kept whole. With numberCount 2, [3, 12,
                    // 105] gives "03,12,105". numberCount must not be negative, because PadLeft
                    // rejects a negative width.
                    sb.Append(obj.ToString().PadLeft(numberCount, '0'));
                    sb.Append(splitString);
                }
            }
            if (sb.Length != 0 && splitString.Length != 0)
                sb.Remove(sb.Length - splitString.Length, splitString.Length);
            return sb.ToString();
        }


        #region 对IEnumerator类型的扩展类

        #region Max

        /// <summary>
        /// 枚举类型的最大值
        /// </summary>
        /// <typeparam name="TSource">泛型枚举类型</typeparam>
        /// <param name="value">要查找最大数的对象</param>
        /// <param name="selector">筛选条件</param>
        /// <returns>返回一个最大数</returns>
        public static double Max<TSource>(IEnumerable<TSource> value, Func<TSource, double> selector)
        {
            // Each selector result is folded into the running value with Math.Max, and the
            // selector is called exactly once per item.
            double returnValue = 0;
            foreach (var item in value)
                returnValue = Math.Max(returnValue, selector(item));
            return returnValue;
        }

        #endregion


        #region Min
        /// <summary>
        /// 枚举类型的最小值
        /// </summary>
        /// <typeparam name="TSource">泛型枚举类型</typeparam>
        /// <param name="value">要查找最小数的对象</param>
        /// <param name="selector">筛选条件</param>
        /// <returns>返回一个最小数</returns>
        public static double Min<TSource>(IEnumerable<TSource> value, Func<TSource, double> selector)
        {
            // Starting at double.MaxValue means an empty input returns double.MaxValue rather than
            // throwing. Otherwise the result is the smallest selector value, so values 5, 2 and 9
            // give 2.
            double returnValue = double.MaxValue;
            foreach (var item in value)
                returnValue = Math.Min(returnValue, selector(item));
            return returnValue;
        }
        #endregion

        #region OrderBy
        /// <summary>
        /// 枚举类型排序
        /// </summary>
        /// <typeparam name="TSource">泛型枚举类型</typeparam>
        /// <typeparam name="TKey">泛型比较器类型</typeparam>
        /// <param name="value">要查找最小数的对象</param>
        /// <param name="selector">筛选条件</param>
        /// <param name="comparer">比较器类型</param>
        /// <returns>返回一个最小数</returns>
        public static List<TSource> OrderBy<TSource, TKey>(IEnumerable<TSource> value, Func<TSource, TKey> selector,
                                                           IComparer<TKey> comparer = null)
        {
            // The sort is stable, so items with the same key keep their original order. A null
            // comparer means the default comparer for TKey.
            return Enumerable.OrderBy(value, selector, comparer).ToList();
        }
        #endregion

        #region GroupBy
        /// <summary>
        /// 枚举类型分组
        /// </summary>
        /// <typeparam name="TSource">泛型枚举类型</typeparam>
        /// <typeparam name="TKey">泛型比较器类型</typeparam>
        /// <param name="value">要查找最小数的对象</param>
        /// <param name="selector">筛选条件</param>
        /// <returns>返回一个分组类型</returns>
        public static Dictionary<TKey, List<TSource>> GroupBy<TSource, TKey>(IEnumerable<TSource> value,
                                                                             Func<TSource, TKey> selector)
        {
            // Items land in the list for their key in input order, so grouping [a1, b1, a2] by
            // letter gives a → [a1, a2] and b → [b1]. The selector must not return null, because
            // Dictionary rejects null keys. Keys are matched with the default equality comparer of
            // TKey.
            var dic = new Dictionary<TKey, List<TSource>>();
            foreach (var item in value)
            {
                var key = selector(item);

                if (dic.ContainsKey(key))
                    dic[key].Add(item);
                else
                    dic.Add(key, new List<TSource> { item });
            }

            return dic;
        }
        #endregion

        #region Sum
        /// <summary>
        /// 枚举类型求和
        /// </summary>
        /// <param name="source">要求和的对象</param>
        /// <returns>返回和的值</returns>
        public static int Sum(IEnumerable<int> source)
        {
            // An empty input gives 0.
            int sum = 0;
            foreach (int value in source)
            {
                sum += value;
            }
            return sum;
        }
        #endregion

        #region Count
        /// <summary>
        /// 枚举类型计数
        /// </summary>
        /// <typeparam name="TSource">泛型枚举类型</typeparam>
        /// <param name="source">要求和的对象</param>
        /// <param name="func">条件筛选器</param>
        /// <returns>返回条数统计的结果值</returns>
        public static int Count<TSource>(IEnumerable<TSource> source, Func<TSource, bool> func = null)
        {
            // With a null predicate every item is counted; otherwise only items for which func
            // returns true are counted. Either way the whole sequence is enumerated, even for a
            // collection that already knows its size.
            int count = 0;
            if (func != null)
            {
                foreach (TSource item in source)
                {
                    if (func(item))
                        count++;
                }
            }
            else
            {
                foreach (TSource item in source)
                {
                    count++;
                }
            }
            return count;
        }
        #endregion

        #region FirstOrDefault
        /// <summary>
        /// 枚举类型的首条记录
        /// </summary>
        /// <typeparam name="TSource">泛型枚举类型</typeparam>
        /// <param name="value">要查找的对象</param>
        /// <param name="selector">条件选择器</param>
        /// <returns>返回一条符合条件的值或默认值</returns>
        public static TSource FirstOrDefault<TSource>(IEnumerable<TSource> value, Func<TSource, bool> selector)
        {
            // Returns as soon as the first item passes, so later items are never visited and the
            // selector is not called on them.
            foreach (TSource item in value)
            {
                if (selector(item))
                    return item;
            }

            // When nothing matches the result is default(TSource), which is null for reference
            // types and 0 for numbers. That value cannot be told apart from a matching item that
            // has the same value.
            return default(TSource);
        }
        #endregion

        #region Select
        /// <summary>
        /// 枚举类型的输出
        /// </summary>
        /// <typeparam name="TSource">泛型的枚举类型</typeparam>
        /// <typeparam name="TOutput">泛型的输出类型</typeparam>
        /// <param name="value">泛型的输入类型</param>
        /// <param name="selector">筛选条件</param>
        /// <returns>返回值类型</returns>
        public static List<TOutput> Select<TSource, TOutput>(IEnumerable<TSource> value,
                                                             Func<TSource, TOutput> selector)
        {
            // Results are added one per item in input order, so the returned list always has the
            // same length as the input.
            var returnValue = new List<TOutput>();
            foreach (var item in value)
                returnValue.Add(selector(item));
            return returnValue;
        }

        #endregion

        #region Where
        /// <summary>
        /// 枚举类型的条件筛选
        /// </summary>
        /// <typeparam name="TSource">泛型枚举类型</typeparam>
        /// <param name="value">要筛选的对象</param>
        /// <param name="selector">筛选条件</param>
        /// <returns>返回一个筛选后的枚举类型</returns>
        public static List<TSource> Where<TSource>(IEnumerable<TSource> value, Func<TSource, bool> selector)
        {
            // Passing items are copied into a new list in input order; the input sequence itself
            // is not modified.
            var returnValue = new List<TSource>();
            foreach (TSource item in value)
            {
                if (selector(item))
                    returnValue.Add(item);
            }
            return returnValue;
        }
        #endregion

        #endregion
    }
}
