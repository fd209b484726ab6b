/*
 * Holds one alarm produced by the alarm scan: the group it belongs to, the number concerned, how
 * many draws it counted, and whether that count is a miss (遗漏) or a run (连出). ToString turns these
 * into display text. For a single-norm group whose norm Map has an entry for the number, the
 * mapped text is shown in place of the raw float.
 */
namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 警报信息
    /// </summary>
    public class AlarmInfo
    {
        /// <summary>
        /// 所属警报规范组
        /// </summary>
        public AlarmNormGroup NormInfo { get; private set; }
        /// <summary>
        /// 警报的号码
        /// </summary>
        public float Number { get; private set; }
        /// <summary>
        /// 连出或者遗漏值
        /// </summary>
        public int Value { get; set; }
        /// <summary>
        /// 是否是遗漏警报
        /// </summary>
        public bool IsYiLou { get;  set; }


        public AlarmInfo(AlarmNormGroup normInfo, float number,int value, bool isYiLou)
        {
            this.NormInfo = normInfo;
            this.Number = number;
            this.Value = value;
            this.IsYiLou = isYiLou;
        }
        /// <summary>
        /// 显示组名和号码或者其它信息：例1--八字整：234，例2--三星定位-个位：2
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A group with several norms has no single Map to translate through, so the raw number
            // is printed; the else branch reads Norms[0] and so expects at least one norm.
            if (NormInfo.Norms.Count > 1)
                return NormInfo.GroupName + "：" + this.Number.ToString() + (this.IsYiLou ? " 遗漏 " : " 连出 ") + this.Value.ToString() + " 次";
            else
            {
                LotteryDataNorm norm = NormInfo.Norms[0];
                // Map may be null or lack this number; either way the float itself is printed, as
                // in the 个位：2 example.
                if (norm.Map != null && norm.Map.ContainsKey(this.Number))
                {
                    return NormInfo.GroupName + "：" + norm.Map[this.Number] + (this.IsYiLou ? " 遗漏 " : " 连出 ") + this.Value.ToString() + " 次";
                }
                else
                    return NormInfo.GroupName + "：" + this.Number.ToString() + (this.IsYiLou ? " 遗漏 " : " 连出 ") + this.Value.ToString() + " 次";
            }
        }

    }
}
