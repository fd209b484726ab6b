/*
 * Orders IDataPlan items by group, then by DSType, then by Index, so sorting with
 * PlanComparer.Default keeps the plans of one group together and in sequence.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 创建规则的比较器
    /// </summary>
    public class PlanComparer : IComparer<IDataPlan>
    {
        /// <summary>
        /// 实例化一个规则数据比较对象
        /// </summary>
        private static PlanComparer _default = new PlanComparer();

        /// <summary>
        /// 比较器的默认对象
        /// </summary>
        public static PlanComparer Default
        {
            get
            {
                return _default;
            }
        }

        /// <summary>
        /// 比较器的内容实现
        /// </summary>
        /// <param name="x">参数1</param>
        /// <param name="y">参数2</param>
        /// <returns>返回比较后的值</returns>
        public int Compare(IDataPlan x, IDataPlan y)
        {
            if (x.Group != y.Group)  //先按所属分组排序
            {
                // Groups listed in CoreNormManager.GroupIndex sort by their position, and an equal
                // position gives 1. Listed groups come before unlisted ones, and two unlisted
                // groups fall back to culture-sensitive string.Compare. Unlike NormComparer, no
                // group name is given special placement.
                int index1;
                int index2;
                bool r1 = CoreNormManager.GroupIndex.TryGetValue(x.Group, out index1);
                bool r2 = CoreNormManager.GroupIndex.TryGetValue(y.Group, out index2);
                if (r1 && r2) return (index1 >= index2) ? 1 : -1;
                if (r1) return -1;       //x的分组在序列中而y的不在，x排在前面
                if (r2) return 1;
                return string.Compare(x.Group, y.Group);
            }
            if (x.DSType != y.DSType)  //再按数据类型排序
            {
                // Within one group a lower DSType comes first, then a lower Index. The result is 0
                // only when group, DSType and Index are all equal.
                if (x.DSType < y.DSType) return -1;
                return x.DSType > y.DSType ? 1 : 0;
            }
            if (x.Index < y.Index) return -1;  //最后按序号排序
            return x.Index > y.Index ? 1 : 0;
        }
    }
}
