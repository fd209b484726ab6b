/*
 * Selects a set of numbers from a configured integer range and later scores a draw against that
 * set. LoadXml must run first, because it sets the range, the cycle and the count limits that the
 * other members read. GetNormValue picks one drawn value by the draw's term number taken modulo
 * QHCycle. GetDMSM asks the plan parameter for candidate numbers and moves them off collisions and
 * out-of-range values, staying within DataDuring when that list is set. CheckDMSMCorrection then
 * checks whether the picked drawn value is in the set, or not in it when DSType is not DM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IntelligentPlanning.DataEngine;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 期号系列
    /// </summary>
    public class Extend_QHPlan : NotifyPropertyChangedBase, IDataPlan
    {
        /// <summary>
        /// 默认分组名称
        /// </summary>
        public const string DEFAULT_GROUPNAME = "期号系列";

        #region IPlan 成员

        public bool IsCustomPlan { get { return false; } }

        /// <summary>
        /// 能够进行数据时间筛选
        /// </summary>
        public bool CanScreenDataDuring { get { return this.MaxValue - this.MinValue > 1; } }

        private List<int> _dataDuring = null;
        /// <summary>
        /// 数据范围
        /// </summary>
        public List<int> DataDuring
        {
            get { return _dataDuring; }
            set
            {
                _dataDuring = value;
                // Both branches set MaxDMSMCount to one less than the number of allowed values:
                // with no list the whole range counts, e.g. 0..9 gives 9, and with a list of 5
                // values it gives 4.
                if (_dataDuring == null) this.MaxDMSMCount = this.MaxValue - this.MinValue;
                else this.MaxDMSMCount = _dataDuring.Count - 1;
            }
        }

        private Dictionary<int, string> _sourceDataDuring = null;
        /// <summary>
        /// 原始数据范围
        /// </summary>
        public Dictionary<int, string> SourceDataDuring
        {
            get
            {
                // Built once on first read from MinValue and MaxValue, so LoadXml must run before
                // it is read; later changes to the range are not reflected.
                if (_sourceDataDuring == null)
                {
                    _sourceDataDuring = new Dictionary<int, string>();
                    // Pads each label to the digit width of MaxValue, e.g. MaxValue 11 gives
                    // format "D2", so 3 becomes "03".
                    String format = "D" + this.MaxValue.ToString().Length;
                    for (int i = this.MinValue; i <= this.MaxValue; i++)
                    {
                        _sourceDataDuring.Add(i, i.ToString(format));
                    }
                }
                return _sourceDataDuring;
            }
        }

        public int Index { get; set; }

        /// <summary>
        /// 方案名称。相当于GroupName
        /// </summary>
        public string Name { get; private set; }

        public string Group { get; private set; }

        public string Description { get; private set; }

        public List<PlanParameter> Parameters { get { return _parameters; } }

        private PlanParameter _curParameterCopy;
        public PlanParameter CurParameterCopy
        {
            get { return _curParameterCopy; }
            set
            {
                if (_curParameterCopy == value) return;
                _curParameterCopy = value;
                this.RaisePropertyChanged("CurParameterCopy");
            }
        }

        public DMSMType DSType { get; private set; }

        public int QHCycle { get; private set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public int MaxValue { get; private set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public int MinValue { get; private set; }

        /// <summary>
        /// 胆码/杀码最多能选择数目
        /// </summary>
        public int MaxDMSMCount { get; private set; }

        /// <summary>
        /// 胆码/杀码最少能选择个数
        /// </summary>
        public int MinDMSMCount { get { return 1; } }

        /// <summary>
        /// 胆码/杀码个数的default值。在DSCount数值大于MaxDMSMCount时使用
        /// </summary>
        public int DefaultDSCount { get; private set; }

        public int DefaultCycle { get; private set; }

        /// <summary>
        /// MaxValue and MinValue have no fallback, so the element must carry both attributes. Every
        /// other attribute has a default or is left unset.
        /// </summary>
        public void LoadXml(System.Xml.Linq.XElement config)
        {
            if (config == null) return;
            var attr = config.Attribute("DSType");
            if (attr != null)
                this.DSType = (DMSMType)Convert.ToInt32(attr.Value);
            attr = config.Attribute("Name");
            if (attr != null)
                this.Name = attr.Value;
            attr = config.Attribute("Group");
            this.Group = (attr != null ? attr.Value : DEFAULT_GROUPNAME);
            attr = config.Attribute("Description");
            if (attr != null)
                this.Description = attr.Value;
            attr = config.Attribute("DefaultCycle");
            this.DefaultCycle = attr != null ? Convert.ToInt32(attr.Value) : 3;
            attr = config.Attribute("Index");
            this.Index = attr != null ? Convert.ToInt32(attr.Value) : int.MaxValue;
            attr = config.Attribute("MaxValue");
            this.MaxValue = Convert.ToInt32(attr.Value);
            attr = config.Attribute("MinValue");
            this.MinValue = Convert.ToInt32(attr.Value);
            this.MaxDMSMCount = this.MaxValue - this.MinValue;
            // Example: MinValue 0 and MaxValue 9 give MaxDMSMCount 9, so the fallback is 27 / 4 =
            // 6 by integer division.
            attr = config.Attribute("DefaultDSCount");
            // Falls back on three quarters of the MaxDMSMCount just set from this range.
            this.DefaultDSCount = attr != null ? Convert.ToInt32(attr.Value) : this.MaxDMSMCount * 3 / 4;
            attr = config.Attribute("QHCycle");
            this.QHCycle = attr != null ? Convert.ToInt32(attr.Value) : 10;

        }
        #endregion

        public override string ToString()
        {
            return this.Name;
        }

        #region IDataPlan成员
        private List<PlanParameter> _parameters = new List<PlanParameter>();

        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            // A null argument falls back to CurParameterCopy, which must already be set.
            if (planParameter == null) planParameter = this.CurParameterCopy;
            int normValue = this.GetNormValue(data);
            int pcount = planParameter.Modulus.Length;
            int maxValue = this.MaxValue, minValue = this.MinValue;

            List<int> results = new List<int>(planParameter.DMSMCount);
            for (int i = 0; i < planParameter.DMSMCount; i++)
            {
                normValue = Math.Abs(normValue);
                // zero starts just below the candidate. Each failed pass moves result up by one
                // and tests zero before moving it down, so a free lower neighbour is taken first.
                // Example in 0..9 with 5 already chosen and candidate 5: result becomes 6, zero 4
                // is free, and 4 is added.
                int result = planParameter.GetNextValue(i, normValue, data.Term, MinValue, MaxValue), zero = result - 1;
                bool added = false;
                if (DataDuring == null)
                {
                    // A candidate above the range is also resolved here. For candidate 10 with 9
                    // taken, zero moves to 8 and 8 is added. The exception fires once both
                    // directions have left the range.
                    while (result > maxValue || results.Contains(result))
                    {
                        result++;
                        if (zero >= minValue && !results.Contains(zero))
                        {
                            results.Add(zero);
                            added = true;
                            break;
                        }
                        zero--;
                        if (zero < minValue && result > maxValue) throw new Exception("获取胆码/杀码时出错：GetDMSM");
                    }
                    if (!added) results.Add(result);
                }
                else
                {
                    // Same probing, but validity means membership in DataDuring instead of being
                    // within bounds; the exit test still uses MinValue and MaxValue.
                    while (!DataDuring.Contains(result) || results.Contains(result))
                    {
                        result++;
                        if (DataDuring.Contains(zero) && !results.Contains(zero))
                        {
                            results.Add(zero);
                            added = true;
                            break;
                        }
                        zero--;
                        if (zero < minValue && result > maxValue) throw new Exception("获取胆码/杀码时出错：GetDMSM");
                    }
                    if (!added) results.Add(result);
                }
            }
            DMSMObject jg = new DMSMObject();

            // Sorted ascending before formatting. Width is the digit count of MaxValue, and the
            // group-send string drops the separator when numbers are one digit wide.
            results = results.OrderBy(x => x).ToList();
            int r_numLen = MaxValue.ToString().Length;
            jg.PresentString = results.ToSplitNumberString(r_numLen, " ");
            jg.QunFaString = results.ToSplitNumberString(r_numLen, (r_numLen > 1 ? " " : ""));
            jg.ValueList = results.Select(x => x.ToString().PadLeft(r_numLen, '0')).ToList();

            jg.ActualValue = results;
            return jg;
        }

        /// <summary>
        /// Result is int.MaxValue for a hit and 0 otherwise. For DM a hit means the picked value is
        /// in the set; for any other type it means the value is absent.
        /// </summary>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {

            int normValue = this.GetNormValue(data);
            ObjectResult result = new ObjectResult(0, null, null);
            List<int> jg = dmsm.ActualValue as List<int>;
            if (this.DSType == DMSMType.DM) result.Result = jg.Contains(normValue) ? int.MaxValue : 0;
            else result.Result = !jg.Contains(normValue) ? int.MaxValue : 0;
            // The draw's numbers are formatted with the current lottery's number width, joined by
            // spaces when wider than one digit, otherwise concatenated.
            if (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1)
                result.Data = data.Data.Select(x => x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " ");
            else result.Data = data.Data.ToSplitString("");

            return result;
        }

        public string GetGroupExpression(DMSMObject dmsm)
        {
            return "1";
        }

        #endregion

        /// <summary>
        /// The term's remainder by QHCycle selects a one-based position, and a remainder of 0 maps
        /// to the last position. With QHCycle 10, term 123 reads Data[2] and term 120 reads
        /// Data[9], so Data needs at least QHCycle entries.
        /// </summary>
        private int GetNormValue(LotteryData data)
        {
            long yw = data.Term % this.QHCycle;
            if (yw == 0) yw = this.QHCycle - 1;
            else yw = yw - 1;
            return (int)data.Data[yw].Value;
        }
    }

}
