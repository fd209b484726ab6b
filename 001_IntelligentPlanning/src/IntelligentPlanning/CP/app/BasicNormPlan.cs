/*
 * Turns one lottery number pattern (LotteryDataNorm) into a recommendation plan. GetNormValue
 * evaluates the pattern's expression over a draw's numbers. GetDMSM expands that value into a
 * sorted set of banker or kill codes inside the pattern's allowed range. CheckDMSMCorrection and
 * GetGroupExpression read that set back from DMSMObject.ActualValue, either to score a later draw
 * or to build a filter expression. The allowed range comes from Norm's MinValue, MaxValue and
 * excluded FN values, or from DataDuring when a screened list is set; MaxDMSMCount follows
 * whichever applies, and DefaultDSCount is derived from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using IntelligentPlanning.DataEngine;
using System.Text.RegularExpressions;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 基本号码形态方案。
    /// </summary>
    public class BasicNormPlan : NotifyPropertyChangedBase, IDataPlan
    {
        /// <summary>
        /// Parameter set that GetDMSM falls back to whenever its caller passes null.
        /// </summary>
        private PlanParameter _curParameterCopy;
        /// <summary>
        /// Variables and compiled expression are built on the first GetNormValue call and reused by
        /// every later call; the variables are filled for each draw and cleared afterwards.
        /// </summary>
        private DataVariable[] _dataVaribles;
        private NumberFunction _function;

        /// <summary>
        /// 获取是否为自定义方案。
        /// </summary>
        public bool IsCustomPlan
        {
            get { return false; }
        }


        /// <summary>
        /// 是否可以筛选数据期，如果数据是连续并且没有字典类型就不需要筛选数据期。
        /// </summary>
        public bool CanScreenDataDuring
        {
            get
            {
                // True only when the range holds more than two integer values: 0 to 9 gives 9 > 1,
                // while 0 to 1 gives false.
                return Norm.MaxValue - Norm.MinValue > 1;
            }
        }

        private List<int> _dataDuring;
        /// <summary>
        /// 筛选后的数据期，即数据正常值包含于数据期列表。
        /// </summary>
        public List<int> DataDuring
        {
            get { return _dataDuring; }
            set
            {
                // Setting the list also resets MaxDMSMCount. Null falls back to the full range
                // minus the excluded values; otherwise the result is one less than the list size.
                // For 0 to 9 with nothing excluded that is 9, and a list of six values gives 5.
                _dataDuring = value;
                if (_dataDuring == null)
                {
                    MaxDMSMCount = (int)Norm.MaxValue - (int)Norm.MinValue - Norm.FN.Count;
                }
                else
                    MaxDMSMCount = _dataDuring.Count - 1;
            }
        }

        private Dictionary<int, string> _sourceDataDuring;
        public Dictionary<int, string> SourceDataDuring
        {
            get
            {
                // Built once on first read and then cached. Keys run from MinValue to MaxValue
                // inclusive. Each key is labelled by Norm.Map when it has an entry, otherwise it
                // is zero-padded to the digit count of MaxValue; with MaxValue 27 the format is
                // D2, so 5 becomes 05.
                if (_sourceDataDuring == null)
                {
                    _sourceDataDuring = new Dictionary<int, string>();
                    var format = "D" + (Norm.MaxValue.ToString().Length).ToString();
                    if (Norm.Map == null)
                    {
                        int i = (int)Norm.MinValue;
                        while (i <= Norm.MaxValue)
                        {
                            _sourceDataDuring.Add(i, i.ToString(format));
                            i++;
                        }
                    }
                    else
                    {
                        int i = (int)Norm.MinValue;
                        while (i <= Norm.MaxValue)
                        {
                            string output = null;
                            if (Norm.Map.TryGetValue(i, out output))
                            {
                                _sourceDataDuring.Add(i, output);
                            }
                            else
                            {
                                _sourceDataDuring.Add(i, i.ToString(format));
                            }
                            i++;
                        }
                    }
                }
                return _sourceDataDuring;
            }
        }

        /// <summary>
        /// 方案的序号。
        /// </summary>
        public int Index { get;  set; }
        /// <summary>
        /// 获取方案的名称。
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 获取方案所在的组名称。
        /// </summary>
        public string Group { get { return Norm.Group; } }

        /// <summary>
        /// 获取该方案的描述。
        /// </summary>
        public string Description { get { return Norm.Tip; } }

        private List<PlanParameter> _parameters = new List<PlanParameter>();
        /// <summary>
        /// 获取方案的参数集合。
        /// </summary>
        public List<PlanParameter> Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// 获取或设置当前参数。
        /// </summary>
        public PlanParameter CurParameterCopy
        {
            get { return _curParameterCopy; }
            set
            {
                // Assigning the same instance again raises no change notification.
                if (_curParameterCopy == value)
                    return;

                _curParameterCopy = value;
                RaisePropertyChanged("CurParameterCopy");
            }
        }





        /// <summary>
        /// 获取绑定的号码形态。
        /// </summary>
        public LotteryDataNorm Norm { get; private set; }
        /// <summary> 
        /// 获取专家推荐类型。
        /// </summary>
        public DMSMType DSType { get; private set; }

        /// <summary>
        /// 获取最大可能胆/杀码数量。
        /// </summary>
        public int MaxDMSMCount { get; private set; }

        /// <summary>
        /// 获取最少胆/杀码数量。
        /// </summary>
        public int MinDMSMCount { get; private set; }

        /// <summary>
        /// 获取默认胆/杀码数量
        /// </summary>
        public int DefaultDSCount
        {
            get
            {
                // A count configured on the pattern takes priority; otherwise the count is derived
                // from MaxDMSMCount.
                if (Norm != null && Norm.DefaultDSCount.HasValue)
                {
                    return Norm.DefaultDSCount.Value;
                }
                else
                {
                    // Ranges with fewer than three possible codes default to a single code.
                    if (MaxDMSMCount < 3)
                    {
                        return 1;
                    }
                    else
                    {
                        // A third of the range plus one, capped at 11: MaxDMSMCount 9 gives 10 / 3
                        // + 1 = 4, and 35 gives min(10, 12) + 1 = 11.
                        return (Math.Min(10, (MaxDMSMCount + 1) / 3) + 1);
                    }
                }
            }
        }

        /// <summary>
        /// 获取默认计划周期。
        /// </summary>
        public int DefaultCycle
        {
            get
            {
                // Uses the pattern's configured cycle when present, otherwise 5.
                if (Norm != null && Norm.DefaultCycle.HasValue)
                {
                    return Norm.DefaultCycle.Value;
                }
                else
                {
                    return 5;
                }
            }
        }

        public BasicNormPlan(LotteryDataNorm norm, DMSMType dsType, string name)
        {
            Norm = norm;
            DSType = dsType;
            Name = name;
            // Same formula the DataDuring setter uses for null, so a new plan starts with the full
            // range minus the excluded values.
            MaxDMSMCount = (int)Norm.MaxValue - (int)Norm.MinValue - norm.FN.Count;
            MinDMSMCount = 1;
            Index = norm.Index;
        }

        #region IDataPlan 成员

        /// <summary>
        /// 加载。
        /// </summary>
        /// <param name="config">配置节点。</param>
        public void LoadXml(XElement config)
        {
        }

        #endregion

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 根据数据推荐胆/杀码。
        /// </summary>
        /// <param name="data">数据。</param>
        /// <param name="planParameter">推荐参数。</param>
        /// <returns>胆/杀码。</returns>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            // A null argument falls back to CurParameterCopy, which must be non-null at that point
            // because its Modulus and DMSMCount are read next.
            if (planParameter == null)
            {
                planParameter = CurParameterCopy;
            }
            int value = GetNormValue(data);
            int modC = planParameter.Modulus.Length;

            float max = Norm.MaxValue;
            float min = Norm.MinValue;

            // The capacity is only a hint; the list stays empty when the pattern value is
            // int.MinValue.
            List<int> dmsm = new List<int>(planParameter.DMSMCount);
            for (int i = 0; i < planParameter.DMSMCount; i++)
            {
                // int.MinValue is skipped because Math.Abs overflows on it; in that case no code
                // is added at all.
                if (value > int.MinValue)
                {
                    value = Math.Abs(value);

                    // Each pass asks the parameter for the i-th candidate, based on the pattern
                    // value, the term and the range. The search below then moves an invalid
                    // candidate to the nearest free value.
                    int nextValue = planParameter.GetNextValue(i, value, data.Term, (int)Norm.MinValue, (int)Norm.MaxValue);
                    int minus = nextValue - 1;
                    if (DataDuring == null)
                    {
                        bool added = false;
                        // When the candidate is above MaxValue, excluded or already chosen, the
                        // search widens one step per pass. The downward probe minus is tried first
                        // and taken if free; otherwise the loop retests the next upward value.
                        // Example in 0 to 9 with 4 and 5 already chosen and candidate 5: nextValue
                        // becomes 6, minus 4 is taken so it drops to 3, then 6 passes the test and
                        // is added. The exception fires once both probes have left the range.
                        while (nextValue > Norm.MaxValue || Norm.FN.Contains(nextValue) || dmsm.Contains(nextValue))
                        {
                            nextValue++;
                            if (minus >= Norm.MinValue && !Norm.FN.Contains(minus) && !dmsm.Contains(minus))
                            {
                                dmsm.Add(minus);
                                added = true;
                                break;
                            }
                            else
                            {
                                minus--;
                                if (minus < Norm.MinValue && nextValue > Norm.MaxValue)
                                {
                                    throw new Exception("获取胆码/杀码时出错：GetDMSM");
                                }
                            }
                        }
                        if (!added)
                            dmsm.Add(nextValue);
                    }
                    else
                    {
                        bool added = false;
                        // Same two-way search, but a value is valid only if it is in DataDuring,
                        // which also bounds the downward probe.
                        while (!DataDuring.Contains(nextValue) || dmsm.Contains(nextValue))
                        {
                            nextValue++;
                            if (DataDuring.Contains(minus) && !dmsm.Contains(minus))
                            {
                                dmsm.Add(minus);
                                added = true;
                                break;
                            }
                            else
                            {
                                minus--;
                                if (minus < Norm.MinValue && nextValue > Norm.MaxValue)
                                {
                                    throw new Exception("获取胆码/杀码时出错：GetDMSM");
                                }
                            }
                        }
                        if (!added)
                            dmsm.Add(nextValue);
                    }
                }
            }

            DMSMObject result = new DMSMObject();
            #region 排序处理
            // Codes are sorted ascending so the display strings and ActualValue are in order,
            // whichever direction the search took.
            dmsm = dmsm.OrderBy(x => x).ToList();
            #endregion

            #region 转换显示格式
            // Display width is FixedLen when it is set, otherwise the digit count of MaxValue.
            var fixedNumLen = Norm.FixedLen == 0 ? Norm.MaxValue.ToString().Length : (int)Norm.FixedLen;
            #endregion

            // Mapped codes use their label; unmapped ones are zero-padded to the display width.
            if (Norm.Map != null)
            {
                var map = Norm.Map;
                List<string> strValueList = new List<string>(dmsm.Count);
                foreach (var k in dmsm)
                {
                    string r;
                    if (map.TryGetValue(k, out r))
                        strValueList.Add(r);
                    else
                        strValueList.Add(k.ToString().PadLeft(fixedNumLen, '0'));
                }
                result.PresentString = strValueList.ToSplitString(" ");
                // The QunFa string drops separators for single-character codes: codes 3 and 7 at
                // width 1 give 37, while PresentString gives 3 7.
                result.QunFaString = strValueList.ToSplitString(fixedNumLen > 1 ? " " : "");
                result.ValueList = strValueList;
            }
            else
            {
                result.PresentString = dmsm.ToSplitNumberString(fixedNumLen, " ");
                result.QunFaString = dmsm.ToSplitNumberString(fixedNumLen, fixedNumLen > 1 ? " " : "");
                result.ValueList = dmsm.Select(x => x.ToString().PadLeft(fixedNumLen, '0')).ToList();
            }

            // ActualValue keeps the raw ints; CheckDMSMCorrection and GetGroupExpression cast it
            // back to List<int>.
            result.ActualValue = dmsm;

            return result;
        }

        /// <summary>
        /// 判断当前方案在指定数据期号码是否预测正确。
        /// </summary>
        /// <param name="data">判断正确的期号码。</param>
        /// <param name="dmsm">要判断的胆/杀码。</param>
        /// <returns></returns>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            int value = GetNormValue(data);
            ObjectResult result = new ObjectResult(0, null);
            var list = dmsm.ActualValue as List<int>;


            // int.MaxValue marks a hit and 0 a miss. For DM the draw's pattern value must be among
            // the codes; for the other type it must be absent.
            if (DSType == DMSMType.DM)
            {
                result.Result = list.Contains(value) ? int.MaxValue : 0;
            }
            else
            {
                result.Result = !list.Contains(value) ? int.MaxValue : 0;
            }
            // The draw's numbers are zero-padded and space-separated when the lottery uses
            // multi-character numbers, otherwise they are concatenated.
            if (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1)
            {
                result.Data = data.Data.Select(x => x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " ");
            }
            else
                result.Data = data.Data.ToSplitString("");
            return result;
        }

        /// <summary>
        /// 获取组推荐分布表达式。
        /// </summary>
        /// <param name="dmsm">胆/杀码列表。</param>
        /// <returns></returns>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            var list = dmsm.ActualValue as List<int>;
            // Gives 在(name,codes) for DM and 不在(name,codes) otherwise, with the codes
            // comma-separated in ActualValue order.
            if (DSType == DMSMType.DM)
            {
                return "在(" + Norm.Name + "," +
                    list.ToSplitString(",") + ")";
            }
            else
                return "不在(" + Norm.Name + "," +
                    list.ToSplitString(",") + ")";
        }


        private int GetNormValue(LotteryData data)
        {
            // The expression is compiled once per plan from the norm manager's actual expression
            // for Norm and its shared metadata.
            if (_function == null)
            {
                _dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();

                _function = NumberFunction.CreateFunction(
                    CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norm),
                    _dataVaribles, CoreApp.Current.CurrentClient.NormManager.GetAllNormMetaData());
            }

            // Variables are bound to draw numbers by position, so data.Data needs at least as many
            // entries as there are variables.
            for (int i = 0; i < _dataVaribles.Length; i++)
            {
                _dataVaribles[i].Data = data.Data[i];
            }
            var result = _function.GetData();
            // ResetData clears the function's state so the next draw is evaluated from scratch.
            _function.ResetData();
            // A NaN result becomes MinValue, so callers get the lowest value of the range instead.
            if (float.IsNaN(result))
            {
                result = Norm.MinValue;
            }


            // Variables are cleared so the cached objects do not keep a reference to this draw's
            // data.
            foreach (var item in _dataVaribles)
            {
                item.Data = null;
            }

            // The float result is truncated toward zero, so 3.7 becomes 3.
            return (int)result;
        }
    }
}
