/*
 * Implements a plan keyed on a set of numbers (KeyNumbers). For each draw, GetNormValue finds the
 * position at which each key number appears. GetDMSM turns those positions, through
 * PlanParameter.GetNextValue, into DMSMCount distinct candidate positions, optionally restricted
 * to DataDuring. CheckDMSMCorrection counts how many key numbers landed inside the chosen set (DM)
 * or outside it (SM), measured against StandardCount. GetGroupExpression renders the same rule as
 * a nested 在/不在 expression. LoadXml fixes the value range from CurrentLotteryInfo.NumberInfos and
 * must run before the other members, because KeyNumbers, the range and StandardCount are set only
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 名次计划
    /// </summary>
    public class MCPlan : NotifyPropertyChangedBase, IDataPlan
    {
        #region 常量
        /// <summary>
        /// 计划属性名
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 计划所属的组名
        /// </summary>
        public const string DEFAULT_GROUPNAME = "名次系列";
        public string Group { get; private set; }
        public string Description { get; set; }
        #endregion
        #region 参数
        private List<PlanParameter> _parameters = new List<PlanParameter>();
        public List<PlanParameter> Parameters { get { return _parameters; } }
        private PlanParameter _curParameterCopy;
        /// <summary>
        /// Notification fires only when a different instance is assigned.
        /// </summary>
        public PlanParameter CurParameterCopy
        {
            get { return _curParameterCopy; }
            set
            {
                if (ReferenceEquals(_curParameterCopy, value))
                {
                    return;
                }
                _curParameterCopy = value;
                RaisePropertyChanged("CurParameterCopy");
            }
        }
        #endregion
        public bool IsCustomPlan { get { return false; } }
        public DMSMType DSType { get; private set; }

        /// <summary>
        /// Screening is offered only when the range spans more than two values.
        /// </summary>
        public bool CanScreenDataDuring { get { return _maxValue - _minValue > 1; } }
        private List<int> _dataDuring;
        public List<int> DataDuring
        {
            get { return _dataDuring; }
            // Assigning the allowed values also resets MaxDMSMCount. Null restores the full span,
            // maximum minus minimum. A list of 6 values gives 5.
            set
            {
                _dataDuring = value;
                if (_dataDuring == null)
                {
                    this.MaxDMSMCount = (int)_maxValue - (int)_minValue;
                }
                else
                    this.MaxDMSMCount = _dataDuring.Count - 1;
            }
        }

    

        /// <summary>备选号码范围 数值 vs 说名(经过一次转换保留原始值)</summary>
        private Dictionary<int, string> _sourceDataDuring;
        /// <summary>备选号码范围 数值 vs 说名(经过一次转换保留原始值)</summary>
        public Dictionary<int, string> SourceDataDuring
        {
            // Built on first read from the current range and cached from then on. It maps each
            // position to the Name of the matching NumberInfos entry, and GetDMSM uses it to label
            // results.
            get
            {
                if (_sourceDataDuring == null)
                {
                    _sourceDataDuring = new Dictionary<int, string>();
                    for (int i = (int)_minValue; i <= _maxValue; i++)
                    {
                        _sourceDataDuring.Add(i, CoreApp.Current.CurrentLotteryInfo.NumberInfos[i].Name);
                    }
                }
                return _sourceDataDuring;
            }
        }

        /// <summary>
        /// These extreme values remain until LoadXml sets the range to 0 through
        /// NumberInfos.Count-1.
        /// </summary>
        private double _minValue = double.MaxValue;
        private double _maxValue = double.MinValue;

        /// <summary>关键码（第几名）</summary>
        public List<int> KeyNumbers { get; private set; }
        /// <summary>数字模式的最大杀码个数</summary>
        public int MaxDMSMCount { get; private set; }
        /// <summary>数字模式的最小杀码个数</summary>
        public int MinDMSMCount { get; private set; }
        public int DefaultDSCount { get; private set; }
        public int DefaultCycle { get; private set; }
        public int StandardCount { get; private set; }
        public int Index { get; set; }
        /// <summary>
        /// 是否统计命中数。有的计划验证命中方式是统计其中命中的个数只要超过一定数量就算成功，如果KeyNumbers=3,StandardCount=2,则命中2个或以上都算成功。
        /// </summary>
        public bool ShowRightCount { get; private set; }

        /// <summary>
        /// Unlike the other attributes, KeyNumbers has no fallback: the attribute's value is read
        /// directly and parsed as a comma-separated list of integers, with empty entries skipped.
        /// </summary>
        public void LoadXml(XElement config)
        {
            if (config == null)
            {
                return;
            }
            XAttribute attr = config.Attribute("KeyNumbers");
            KeyNumbers = new List<int>(attr.Value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x)));

            _minValue = 0;
            _maxValue = CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count - 1;
            // With 10 NumberInfos the range is 0–9 and MaxDMSMCount is 9.
            this.MaxDMSMCount = (int)_maxValue - (int)_minValue;
            this.MinDMSMCount = 1;
            attr = config.Attribute("DSType");
            if (attr != null)
            {
                DSType = (DMSMType)Convert.ToInt32(attr.Value);
            }
            attr = config.Attribute("Name");
            if (attr != null)
            {
                Name = attr.Value;
            }


            attr = config.Attribute("Group");
            if (attr != null)
            {
                Group = attr.Value;
            }
            else
            {
                Group = DEFAULT_GROUPNAME;
            }

            attr = config.Attribute("Description");
            if (attr != null)
            {
                Description = attr.Value;
            }

            attr = config.Attribute("DefaultDSCount");
            if (attr != null)
            {
                this.DefaultDSCount = Convert.ToInt32(attr.Value);
            }
            else
            {
                // With MaxDMSMCount 9 the default is min(10, 10/3+1) = 4.
                this.DefaultDSCount = Math.Min(10, (MaxDMSMCount + 1) / 3 + 1);
            }

            attr = config.Attribute("DefaultCycle");
            if (attr != null)
            {
                this.DefaultCycle = Convert.ToInt32(attr.Value);
            }
            else
            {
                this.DefaultCycle = 3;
            }

            attr = config.Attribute("StandardCount");
            // A DM plan defaults to needing 1 hit and may not pick fewer numbers than
            // StandardCount. An SM plan defaults to requiring every key number to avoid the set.
            if (DSType == DMSMType.DM)
            {
                if (attr != null)
                {
                    this.StandardCount = Convert.ToInt32(attr.Value);
                }
                else
                {
                    this.StandardCount = 1;
                }
                this.MinDMSMCount = this.StandardCount;
            }
            else
            {
                if (attr != null)
                {
                    this.StandardCount = Convert.ToInt32(attr.Value);
                }
                else
                {
                    this.StandardCount = KeyNumbers.Count;
                }
                this.MinDMSMCount = 1;
            }


            attr = config.Attribute("Index");
            if (attr != null)
            {
                this.Index = Convert.ToInt32(attr.Value);
            }
            else
            {
                this.Index = int.MaxValue;
            }


            attr = config.Attribute("ShowRightCount");
            // ShowRightCount is true only when the attribute exists and parses as true.
            ShowRightCount = attr != null && Convert.ToBoolean(attr.Value);
        }
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Each pick sums one GetNextValue result per key-number position and wraps that sum into
        /// the range. Collisions are then resolved outward from it, and the result is sorted. A
        /// null planParameter falls back to CurParameterCopy.
        /// </summary>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            if (planParameter == null)
            {
                planParameter = CurParameterCopy;
            }
            int[] kv = GetNormValue(data);
            int modulusCount = planParameter.Modulus.Length;
            int maxDS = MaxDMSMCount;
            List<int> ds = new List<int>(planParameter.DMSMCount);
            //开始取DMSMCount个 胆码/杀对象.
            for (int i = 0; i < planParameter.DMSMCount; i++)
            {
                int[] vs = new int[KeyNumbers.Count];
                for (int j = 0; j < KeyNumbers.Count; j++)
                {
                    // A position of -1, meaning the key number was not in the draw, becomes 1
                    // here.
                    kv[j] = Math.Abs(kv[j]);
                    vs[j] = planParameter.GetNextValue(i, kv[j], data.Term, (int)_minValue, (int)_maxValue);
                }
                // Wraps the sum into the range. With range 0–9 and vs = [7, 8], the result is 15 %
                // 10 + 0 = 5.
                int res = (int)((vs.Sum()) % (_maxValue - _minValue + 1) + _minValue);
                int right = res;
                int left = right - 1;
                // Without DataDuring, the search rejects only values above the maximum and values
                // already picked. The left neighbour is tried before the right cursor's new value,
                // as in the other plan's search.
                if (DataDuring == null)//全部数据
                {
                    while (right > _maxValue || ds.Contains(right))
                    {
                        right++;
                        if (left >= _minValue && !ds.Contains(left))
                        {
                            res = left;
                            goto outer;
                        }
                        left--;
                        if (left < _minValue && right > _maxValue)
                        {
                            throw new Exception("获取胆码/杀码时出错：GetDMSM");
                        }
                    }

                    res = right;
                }
                else
                {
                    // With DataDuring, a candidate must be in the allowed list and not yet picked.
                    // The search still gives up only when both cursors leave the overall range.
                    while (!DataDuring.Contains(right) || ds.Contains(right))
                    {
                        right++;
                        if (DataDuring.Contains(left) && !ds.Contains(left))
                        {
                            res = left;
                            goto outer;
                        }
                        left--;
                        if (left < _minValue && right > _maxValue)
                        {
                            throw new Exception("获取胆码/杀码时出错：GetDMSM");
                        }
                    }

                    res = right;
                }
            // Both the jump from the left-side branch and the fall-through from right = res arrive
            // here, so each pick is added once.
            outer:
                ds.Add(res);
            }

            #region 转换成字符串
            DMSMObject dmsm = new DMSMObject();
            // Sorted ascending before storage. ActualValue and the display strings therefore list
            // numbers in ascending order, not in the order they were picked.
            ds = ds.OrderBy(x => x).ToList();
            dmsm.ActualValue = ds;
            // Labels come from SourceDataDuring, so every picked value must lie within the loaded
            // range.
            dmsm.ValueList = ds.Select(x => SourceDataDuring[x]).ToList();
            dmsm.PresentString = dmsm.ValueList.ToSplitString(" ");
            dmsm.QunFaString = dmsm.PresentString;
            #endregion
            return dmsm;
        }
        /// <summary>
        /// v holds each key number's position in the draw, and ds is the sorted List&lt;int&gt;
        /// stored by GetDMSM.
        /// </summary>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            //处理本期所有数字
            int[] v = GetNormValue(data);

            var result = new ObjectResult(0, null, null);
            List<int> ds = dmsm.ActualValue as List<int>;
            int hitCount = 0; //命中的个数
            // Threshold mode stops counting once StandardCount hits are reached. A hit is a
            // position inside ds for DM and outside ds for SM. Success gives int.MaxValue and
            // failure gives 0.
            if (ShowRightCount == false)//无论是Xi还是Xs，只要有StandardCount个或者以上号码命中，就算胆杀成功
            {
                if (DSType == DMSMType.DM)
                {
                    foreach (var item in v)
                    {
                        if (ds.Contains(item))
                        {
                            hitCount++;
                            if (hitCount == StandardCount)
                                break;
                        }
                    }
                }
                else
                {
                    foreach (var item in v)
                    {
                        if (!ds.Contains(item))
                        {
                            hitCount++;
                            if (hitCount == StandardCount)
                                break;
                        }
                    }
                }

                result.Result = hitCount == StandardCount ? int.MaxValue : 0;
            }
            else//统计命中数
            {
                if (DSType == DMSMType.DM)
                {
                    foreach (int i in v)
                    {
                        if (ds.Contains(i))
                        {
                            hitCount++;
                        }
                    }
                }
                else
                {
                    foreach (int i in v)
                    {
                        if (!ds.Contains(i))
                        {
                            hitCount++;
                        }
                    }
                }
                // Counting mode returns the actual hit count when it reaches StandardCount. With 3
                // key numbers, StandardCount 2 and two hits, Result is 2, and with one hit it is
                // 0.
                result.Result = hitCount >= StandardCount ? hitCount : 0;
            }
            // Numbers wider than one character are padded to NumberStringLen and separated by
            // spaces. Single characters are concatenated.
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
        /// 得到计划运算方法
        /// </summary>
        /// <param name="dmsm">分别对每1级别进行判定</param>
        /// <returns></returns>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            // The expression is built from ValueList, the display names produced by
            // SourceDataDuring, not from the numeric ActualValue.
            List<string> curDSValue = dmsm.ValueList;
            StringBuilder groupExpression = new StringBuilder();
            if (DSType == DMSMType.DM)//胆法 
            {
                // When one hit suffices, each key number gets an 在 term. These are wrapped in 或
                // only when there is more than one key number. Otherwise the 在 terms are added up
                // and compared with StandardCount using 大等于.
                if (StandardCount == 1)
                {
                    if (KeyNumbers.Count > 1)
                    {
                        groupExpression.Append("或(");
                    }
                    for (int j = 0; j < KeyNumbers.Count; j++)
                    {
                        groupExpression.Append("在(");
                        groupExpression.Append(KeyNumbers[j]);
                        groupExpression.Append(",");
                        groupExpression.Append(curDSValue.ToSplitString(","));
                        groupExpression.Append(")");
                        groupExpression.Append(",");
                    }
                    groupExpression.Remove(groupExpression.Length - 1, 1);
                    if (KeyNumbers.Count > 1)
                    {
                        groupExpression.Append(")");
                    }
                }
                else
                {
                    //大于等于需要命中的个数
                    groupExpression.Append("大等于(");
                    groupExpression.Append("相加(");
                    for (int j = 0; j < KeyNumbers.Count; j++)
                    {
                        groupExpression.Append("在(");
                        groupExpression.Append(KeyNumbers[j]);
                        groupExpression.Append(",");
                        groupExpression.Append(curDSValue.ToSplitString(","));
                        groupExpression.Append(")");
                        groupExpression.Append(",");
                    }
                    groupExpression.Remove(groupExpression.Length - 1, 1);
                    groupExpression.Append(")");
                    groupExpression.Append(",");
                    groupExpression.Append(StandardCount);
                    groupExpression.Append(")");
                }
            }
            else//杀法
            {
                // When every key number must avoid the set, all 不在 terms are joined with 并. For
                // fewer, the 不在 terms are added up and compared with StandardCount using 大等于.
                if (StandardCount == KeyNumbers.Count)
                {
                    groupExpression.Append("并(");
                    for (int j = 0; j < KeyNumbers.Count; j++)
                    {
                        groupExpression.Append("不在(");
                        groupExpression.Append(KeyNumbers[j]);
                        groupExpression.Append(",");
                        groupExpression.Append(curDSValue.ToSplitString(","));
                        groupExpression.Append(")");
                        groupExpression.Append(",");
                    }
                    groupExpression.Remove(groupExpression.Length - 1, 1);
                    groupExpression.Append(")");
                }
                else
                {
                    //大于等于需要命中的个数
                    groupExpression.Append("大等于(");
                    groupExpression.Append("相加(");
                    for (int j = 0; j < KeyNumbers.Count; j++)
                    {
                        groupExpression.Append("不在(");
                        groupExpression.Append(KeyNumbers[j]);
                        groupExpression.Append(",");
                        groupExpression.Append(curDSValue.ToSplitString(","));
                        groupExpression.Append(")");
                        groupExpression.Append(",");
                    }
                    groupExpression.Remove(groupExpression.Length - 1, 1);
                    groupExpression.Append(")");
                    groupExpression.Append(",");
                    groupExpression.Append(StandardCount);
                    groupExpression.Append(")");
                }
            }
            return groupExpression.ToString();
        }
        /// <summary>
        /// Returns, for each key number, the index of the first draw entry whose Value equals it,
        /// or -1 if it is absent. For draw values [3, 7, 1] and KeyNumbers [7, 2], the result is
        /// [1, -1].
        /// </summary>
        private int[] GetNormValue(LotteryData data)
        {
            int[] ints = new int[KeyNumbers.Count];
            for (int i = 0; i < KeyNumbers.Count; i++)
            {
                ints[i] = -1;
                for (int j = 0; j < data.Data.Length; j++)
                {
                    if (data.Data[j].Value == KeyNumbers[i])
                    {
                        ints[i] = j;
                        break;
                    }
                }
            }
            return ints;
        }
    }
}
