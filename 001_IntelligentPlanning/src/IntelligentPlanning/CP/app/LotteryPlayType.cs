/*
 * Describes a play type as a name, the positions (number indexes) it covers, and a flag for
 * whether a range of those positions may be chosen. The two static comparers check the indexes
 * element by element. IsSame also requires the same name and flag, while IsNumberIndexsSame looks
 * only at the indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 玩法类型
    /// </summary>
    public class LotteryPlayType
    {
        /// <summary>
        /// 类型的名字
        /// </summary>
        public string TypeName { get; private set; }
        /// <summary>
        /// 关联的号码号
        /// </summary>
        public List<int> NumberIndexs { get; private set; }
        /// <summary>
        /// 是否能组合
        /// true表示 不是只只选择恰元素由NumberIndexs索引的项(你选择的元素范围可以是一段)
        /// false表示 选择的只是NumberIndexs索引的项(只能是每个个体的选择)
        /// </summary>
        public bool BeCombination { get; private set; }

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="numberIndexs"></param>
        /// <param name="beCombination"></param>
        public LotteryPlayType(string typeName, IEnumerable<int> numberIndexs, bool beCombination = false)
        {
            TypeName = typeName;
            // Copies the given sequence, so later changes to the caller's collection do not affect
            // this play type.
            NumberIndexs = new List<int>(numberIndexs);
            BeCombination = beCombination;
        }
        #endregion

        #region override

        public override string ToString()
        {
            return TypeName;
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// 比较两个玩法类型是否一样
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static bool IsSame(LotteryPlayType p1, LotteryPlayType p2)
        {
            // Order counts: indexes 0,1 and 1,0 compare as different even though they cover the
            // same positions.
            if (p1.TypeName != p2.TypeName || p1.BeCombination != p2.BeCombination || p1.NumberIndexs.Count != p2.NumberIndexs.Count)
                return false;

            for (int i = 0; i < p1.NumberIndexs.Count; i++)
            {
                if (p1.NumberIndexs[i] != p2.NumberIndexs[i])
                    return false;
            }

            return true;
        }
        /// <summary>
        /// 比较两个玩法索引的数量和值是否相同
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static bool IsNumberIndexsSame(LotteryPlayType p1, LotteryPlayType p2)
        {
            // Ignores TypeName and BeCombination, so two differently named types over the same
            // positions compare as equal.
            if (p1.NumberIndexs.Count != p2.NumberIndexs.Count)
                return false;

            for (int i = 0; i < p1.NumberIndexs.Count; i++)
            {
                if (p1.NumberIndexs[i] != p2.NumberIndexs[i])
                    return false;
            }

            return true;
        }
        #endregion
    }
}
