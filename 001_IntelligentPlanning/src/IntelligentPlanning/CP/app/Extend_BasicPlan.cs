/*
 * Defines the shared base for plans built on one lottery norm, with subclasses supplying the
 * default group name and the code set itself through GetDMSM. The constructor and the DataDuring
 * setter size the allowed code count from the norm's value range. LoadXml then reads the plan
 * settings from XML attributes and derives defaults from that count. Once a code set exists,
 * CheckDMSMCorrection scores a draw against it and GetGroupExpression renders it as expression
 * text. Both use NumberIndexs to choose between judging the norm's computed value (through
 * GetNormValue) and judging individual draw positions.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml.Linq;
using IntelligentPlanning.DataEngine;
using System.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// Implementations must return a DMSMObject whose ActualValue is a List&lt;int&gt;, because
    /// CheckDMSMCorrection and GetGroupExpression cast it to that type.
    /// </summary>
    public abstract class Extend_BasicPlan : NotifyPropertyChangedBase, IDataPlan
    {
        private List<PlanParameter> _parameters = new List<PlanParameter>();

        private PlanParameter _curParameterCopy;

        private DataVariable[] _dataVaribles;

        private NumberFunction _function;

        private List<int> _dataDuring = null;

        private Dictionary<int, string> _sourceDataDuring = null;

        public abstract string DefaultGroup { get; }

        public abstract DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter);

        public bool IsCustomPlan
        {
            get { return true; }
        }

        public virtual bool CanScreenDataDuring
        {
            // True only when the range covers at least three integers: Min 0 and Max 1 gives a
            // difference of 1 and returns false, while Min 0 and Max 2 returns true.
            get
            {
                if ((Norm.MaxValue - Norm.MinValue) > 1) return true;
                else return false;
            }
        }

        public List<int> DataDuring
        {
            get
            {
                return _dataDuring;
            }
            set
            {
                _dataDuring = value;
                // Setting DataDuring recomputes the upper bound on code count. With null, Min 0,
                // Max 9 and an empty FN, MaxDMSMCount is 9. With a five-entry list it is 4, always
                // one fewer than the chosen values.
                if (_dataDuring == null)
                {
                    MaxDMSMCount = (int)Norm.MaxValue - (int)Norm.MinValue - Norm.FN.Count;
                }
                else
                {
                    MaxDMSMCount = _dataDuring.Count - 1;
                }
            }
        }

        public Dictionary<int, string> SourceDataDuring
        {
            get
            {
                // The map is built lazily, once, and cached for the life of the instance, so later
                // changes to the norm's range or Map are not reflected.
                if (_sourceDataDuring == null)
                {
                    _sourceDataDuring = new Dictionary<int, string>();
                    // Values are zero-padded to the width of MaxValue's text: MaxValue 27 gives
                    // format "D2", so 5 is shown as "05".
                    var format = "D" + Norm.MaxValue.ToString().Length;
                    if (Norm.Map == null)
                    {
                        for (int i = (int)Norm.MinValue; i <= Norm.MaxValue; i++)
                        {
                            _sourceDataDuring.Add(i, i.ToString(format));
                        }
                    }
                    else
                    {
                        for (int i = (int)Norm.MinValue; i <= Norm.MaxValue; i++)
                        {
                            string text = null;
                            // A Map entry overrides the padded number for that value, and values
                            // missing from the Map fall back to the padded form.
                            if (Norm.Map.TryGetValue((float)i, out text))
                            {
                                _sourceDataDuring.Add(i, text);
                            }
                            else
                            {
                                _sourceDataDuring.Add(i, i.ToString(format));
                            }
                        }
                    }
                }
                return _sourceDataDuring;
            }
        }

        public int Index { get; set; }

        public string Name { get; private set; }

        public string Group { get; private set; }

        public string Description { get; private set; }

        public List<PlanParameter> Parameters
        {
            get { return _parameters; }
        }

        public PlanParameter CurParameterCopy
        {
            get { return _curParameterCopy; }
            set
            {
                if (_curParameterCopy == value) return;

                _curParameterCopy = value;
                RaisePropertyChanged("CurParameterCopy");
            }
        }

        public LotteryDataNorm Norm { get; private set; }

        public DMSMType DSType { get; private set; }

        public int MaxDMSMCount { get; private set; }

        public int MinDMSMCount { get; private set; }

        public int DefaultDSCount { get; private set; }

        public int DefaultCycle { get; private set; }

        public List<int> NumberIndexs { get; set; }

        /// <summary>
        /// 默认需要的定码个数
        /// </summary>
        public int StandardCount { get; private set; }

        /// <summary>
        /// 是否显示中奖数量
        /// </summary>
        public bool ShowRightCount { get; private set; }

        public Extend_BasicPlan(LotteryDataNorm norm)
        {
            Norm = norm;
            // Uses the same formula as a null DataDuring. LoadXml reads this value when it derives
            // DefaultDSCount, so the bound must already be set before LoadXml runs.
            this.MaxDMSMCount = (int)Norm.MaxValue - (int)Norm.MinValue - Norm.FN.Count;
            this.MinDMSMCount = 1;
        }

        public virtual void LoadXml(XElement config)
        {
            // A null config leaves every setting at its default: Name, Group and Description stay
            // null, and NumberIndexs stays null as well.
            if (config == null) return;

            var ie = config.Attribute("DSType");
            if (ie != null)
            {
                // Convert.ToInt32 throws FormatException on non-numeric attribute text, and the
                // same applies to every numeric attribute read below.
                DSType = (DMSMType)Convert.ToInt32(ie.Value);
            }
            ie = config.Attribute("Name");
            if (ie != null)
            {
                Name = ie.Value;
            }
            ie = config.Attribute("Group");
            Group = ie != null ? ie.Value : DefaultGroup;
            ie = config.Attribute("Description");
            if (ie != null)
            {
                Description = ie.Value;
            }
            ie = config.Attribute("DefaultDSCount");
            if (ie != null)
            {
                DefaultDSCount = Convert.ToInt32(ie.Value);
            }
            else if (MaxDMSMCount < 3)
            {
                DefaultDSCount = 1;
            }
            else
            {
                // Without an explicit attribute, MaxDMSMCount 9 gives Math.Min(10, 5) + 1 = 6,
                // MaxDMSMCount 27 gives Math.Min(10, 14) + 1 = 11, and anything below 3 gives 1.
                DefaultDSCount = Math.Min(10, (MaxDMSMCount + 1) / 2) + 1;
            }
            ie = config.Attribute("DefaultCycle");
            DefaultCycle = ie != null ? Convert.ToInt32(ie.Value) : 3;
            ie = config.Attribute("Index");
            Index = ie != null ? Convert.ToInt32(ie.Value) : int.MaxValue;
            ie = config.Attribute("NumberIndexs");
            if (ie != null)
            {
                // Parses a comma list of draw positions and drops empty entries, so "0,,2" yields
                // [0, 2]. Each value later indexes data.Data and the lottery's NumberInfos.
                NumberIndexs = ie.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x)).ToList();
            }
            else
            {
                NumberIndexs = new List<int>();
            }
            ie = config.Attribute("StandardCount");
            // When DSType is DM, StandardCount also becomes the minimum code count. In the other
            // case it is forced to 1 when no positions are listed, even if the attribute is
            // present. When positions are listed, it defaults to the number of positions.
            if (DSType == DMSMType.DM)
            {
                this.StandardCount = ie != null ? Convert.ToInt32(ie.Value) : 1;
                this.MinDMSMCount = this.StandardCount;
            }
            else
            {
                if (NumberIndexs.Count == 0)
                {
                    this.StandardCount = 1;
                }
                else
                {
                    StandardCount = ie != null ? Convert.ToInt32(ie.Value) : NumberIndexs.Count;
                }
                this.MinDMSMCount = 1;
            }
            ie = config.Attribute("ShowRightCount");
            // Convert.ToBoolean accepts "true" or "false" in any letter case and throws on any
            // other text.
            ShowRightCount = ie != null && Convert.ToBoolean(ie.Value);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns int.MaxValue as a hit and 0 as a miss, except in ShowRightCount mode, where the
        /// hit value is the number of matching positions. A DSType of DM counts values found in the
        /// code list, and any other DSType counts values absent from it.
        /// </summary>
        public virtual ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            ObjectResult result = new ObjectResult(0);
            var list = dmsm.ActualValue as List<int>;

            if (this.NumberIndexs.Count == 0)
            {
                // Without positions, the whole draw is reduced to one norm value, which is tested
                // against the list.
                int index = this.GetNormValue(data);
                if (DSType == DMSMType.DM)
                {
                    result.Result = list.Contains(index) ? int.MaxValue : 0;
                }
                else
                {
                    result.Result = (!list.Contains(index)) ? int.MaxValue : 0;
                }
            }
            else
            {
                int nRight = 0;
                // This mode stops counting as soon as StandardCount matches are reached. For
                // example, with positions [0, 1, 2], StandardCount 2, list {3, 5} and draw values
                // 3, 7, 5 under DM, it stops at position 2 with nRight 2 and scores int.MaxValue.
                if (ShowRightCount == false)
                {
                    if (DSType == DMSMType.DM)
                    {
                        foreach (var farr in this.NumberIndexs)
                        {
                            if (list.Contains((int)data.Data[farr].Value))
                            {
                                nRight++;
                                if (nRight == this.StandardCount)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var farr in this.NumberIndexs)
                        {
                            if (!list.Contains((int)data.Data[farr].Value))
                            {
                                nRight++;
                                if (nRight == this.StandardCount)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    result.Result = (nRight == this.StandardCount) ? int.MaxValue : 0;
                }
                else
                {
                    // Every position is counted here. The same example gives nRight 2, which meets
                    // StandardCount and so is returned as the score itself. A count below
                    // StandardCount scores 0.
                    if (DSType == DMSMType.DM)
                    {
                        foreach (var farr in this.NumberIndexs)
                        {
                            if (list.Contains((int)data.Data[farr].Value))
                            {
                                nRight++;
                            }
                        }
                    }
                    else
                    {
                        foreach (var farr in this.NumberIndexs)
                        {
                            if (!list.Contains((int)data.Data[farr].Value))
                            {
                                nRight++;
                            }
                        }
                    }
                    result.Result = (nRight >= this.StandardCount) ? nRight : 0;
                }
            }
            // The draw is stored as text so that results can display it, padded to the lottery's
            // number width when that width exceeds one digit.
            if (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1)
            {
                result.Data = data.Data.Select(x => x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " ");
            }
            else
            {
                result.Data = data.Data.ToSplitString("");
            }
            return result;
        }

        /// <summary>
        /// Builds a nested function-style expression over the same code list, with one 在 or 不在 term
        /// per listed position, each naming that position from NumberInfos. The terms are then
        /// combined to reflect the same rule that CheckDMSMCorrection applies.
        /// </summary>
        public virtual string GetGroupExpression(DMSMObject dmsm)
        {
            var list = dmsm.ActualValue as List<int>;

            if (this.NumberIndexs.Count != 0)
            {
                StringBuilder sb = new StringBuilder();

                if (DSType == DMSMType.DM)
                {
                    // With StandardCount 1 any single position matching is enough, so the terms
                    // are combined with 或. Otherwise the terms are summed with 相加 and compared
                    // against StandardCount with 大等于.
                    if (this.StandardCount == 1)
                    {
                        sb.Append("或(");
                        foreach (var farr in this.NumberIndexs)
                        {
                            sb.Append("在(");
                            sb.Append(CoreApp.Current.CurrentLotteryInfo.NumberInfos[farr].Name);
                            sb.Append(",");
                            sb.Append(list.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }
                        // Drops the trailing comma left by the loop. This relies on NumberIndexs
                        // being non-empty, which the enclosing branch guarantees.
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(")");
                    }
                    else
                    {
                        sb.Append("大等于(");
                        sb.Append("相加(");
                        foreach (var farr in this.NumberIndexs)
                        {
                            sb.Append("在(");
                            sb.Append(CoreApp.Current.CurrentLotteryInfo.NumberInfos[farr].Name);
                            sb.Append(",");
                            sb.Append(list.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(")");
                        sb.Append(",");
                        sb.Append(this.StandardCount);
                        sb.Append(")");
                    }
                }
                else
                {
                    // When every listed position must miss the list, the 不在 terms are joined with
                    // 并. Otherwise their sum must reach StandardCount.
                    if (StandardCount == NumberIndexs.Count)
                    {
                        sb.Append("并(");
                        foreach (var farr in this.NumberIndexs)
                        {
                            sb.Append("不在(");
                            sb.Append(CoreApp.Current.CurrentLotteryInfo.NumberInfos[farr].Name);
                            sb.Append(",");
                            sb.Append(list.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(")");
                    }
                    else
                    {
                        sb.Append("大等于(");
                        sb.Append("相加(");
                        foreach (var farr in this.NumberIndexs)
                        {
                            sb.Append("不在(");
                            sb.Append(CoreApp.Current.CurrentLotteryInfo.NumberInfos[farr].Name);
                            sb.Append(",");
                            sb.Append(list.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }
                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(")");
                        sb.Append(",");
                        sb.Append(this.StandardCount);
                        sb.Append(")");
                    }
                }
                return sb.ToString();
            }
            else
            {
                // Without positions, the expression applies to the norm itself by its Name, which
                // matches the single-value test in CheckDMSMCorrection.
                if (DSType == DMSMType.DM)
                {
                    return "在(" + Norm.Name + "," + list.ToSplitString(",") + ")";
                }
                else
                {
                    return "不在(" + Norm.Name + "," + list.ToSplitString(",") + ")";
                }
            }
        }

        /// <summary>
        /// Evaluates the norm's expression for one draw and truncates the result toward zero to an
        /// int.
        /// </summary>
        protected int GetNormValue(LotteryData data)
        {
            // The expression is compiled once per instance and bound to a fixed variable array
            // that later calls reuse.
            if (_function == null)
            {
                _dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
                _function = NumberFunction.CreateFunction(CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norm), _dataVaribles, null, null);

            }
            // Variables are bound by position, so the i-th variable receives data.Data[i]. The
            // draw therefore needs at least as many entries as there are variables.
            for (int i = 0; i < _dataVaribles.Length; i++)
            {
                _dataVaribles[i].Data = data.Data[i];
            }
            float result = _function.GetData();
            // ResetData runs after each evaluation so that the next draw does not reuse computed
            // state.
            _function.ResetData();
            if (float.IsNaN(result))
            {
                // A NaN result is mapped to the norm's minimum rather than being passed on,
                // because casting NaN to int has no meaningful value.
                result = Norm.MinValue;
            }
            foreach (var item in _dataVaribles)
            {
                // Variables are unbound after use so that the function keeps no reference to this
                // draw.
                item.Data = null;
            }
            return (int)result;
        }
    }
}
