/*
 * Orders reports by Index first and Name second, with one shared instance exposed through Default.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 报表比较器
    /// </summary>
    public class ReportComparer : IComparer<LotteryReport>
    {
        private static ReportComparer _default = new ReportComparer();

        /// <summary>
        /// 比较器的默认对象
        /// </summary>
        public static ReportComparer Default
        {
            get
            {
                return _default;
            }
        }

        /// <summary>
        /// 先按序号排序，序号相同再按名称排序
        /// </summary>
        public int Compare(LotteryReport x, LotteryReport y)
        {
            // Index 2 against 5 returns -1 without looking at names; only equal indexes fall
            // through to the culture-sensitive string.Compare of the names.
            if (x.Index != y.Index) return x.Index < y.Index ? -1 : 1;
            return string.Compare(x.Name, y.Name);
        }
    }
}
