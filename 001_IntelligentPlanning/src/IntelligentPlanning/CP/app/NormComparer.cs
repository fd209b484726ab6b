/*
 * Orders LotteryDataNorm items first by group and then by Index; a single shared instance is
 * exposed through Default for use in sorts.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 分析规则比较器通过构建规则的序号和系列构建规则的比较器
    /// </summary>
    public class NormComparer : IComparer<LotteryDataNorm>
    {
        private static NormComparer _default = new NormComparer();

        /// <summary>
        /// 规则比较器
        /// </summary>
        public static NormComparer Default
        {
            get
            {
                return _default;
            }
        }

        /// <summary>
        /// 规则比较
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(LotteryDataNorm x, LotteryDataNorm y)
        {
            // Groups listed in CoreNormManager.GroupIndex come first, ordered by their position
            // there; an equal position returns 1, never 0. Unlisted groups follow, with "自定义系列"
            // placed after all other unlisted groups. The remaining unlisted groups are ordered by
            // string.Compare. Example: listed A at position 0, unlisted B and "自定义系列" sort as A,
            // B, "自定义系列".
            if (x.Group != y.Group)
            {
                
                //系列比较排序
                int index1 = -1;
                int index2 = -1;
                bool r1 = CoreNormManager.GroupIndex.TryGetValue(x.Group, out index1);
                bool r2 = CoreNormManager.GroupIndex.TryGetValue(y.Group, out index2);
                if (r1 && r2) return (index1 >= index2) ? 1 : -1;
                if (r1) return -1;
                if (r2 || x.Group == "自定义系列") return 1;
                if (y.Group == "自定义系列") return -1;
                return string.Compare(x.Group, y.Group);
            }
            
            //序号比较排序
            if (x.Index < y.Index) return -1;
            return (x.Index > y.Index) ? 1 : 0;
        }
    }
}
