/*
 * Computes a 胆码 or 杀码 number set for a lottery draw from a fixed list of norm expressions, scores
 * that set against a later draw, and renders it as a grouping expression. The constructor fixes
 * the overall value range from the norms' bounds, and LoadXml then fills the display and scoring
 * settings. GetDMSM and CheckDMSMCorrection both call GetNormValue, which compiles the norms once
 * into functions bound to one shared set of data variables, loads a draw into those variables,
 * evaluates it and then clears them. GetDMSM folds the norm values through a PlanParameter into
 * distinct numbers inside the range or inside the DataDuring subset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using IntelligentPlanning.DataEngine;
using System.Threading;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 胆杀计划
    /// </summary>
    public class DSPlan : NotifyPropertyChangedBase, IDataPlan
    {
        public const string DEFAULT_GROUPNAME = "不定位系列";

        /// <summary>
        /// Parameters returns this list object itself, so callers add or remove parameters in
        /// place.
        /// </summary>
        private List<PlanParameter> _parameters = new List<PlanParameter>();
        private PlanParameter _curParameterCopy;

        private readonly object _initLock = new object();

        private IntelligentPlanning.DataEngine.DataVariable[] _dataVaribles;
        private IntelligentPlanning.DataEngine.NumberFunction[] _functions;

        /// <summary>
        /// The bounds start at the opposite extremes so that the first norm in the constructor
        /// replaces both of them.
        /// </summary>
        private double _minValue = double.MaxValue;
        private double _maxValue = double.MinValue;

        private List<int> _dataDuring;
        private Dictionary<int, string> _sourceDataDuring;

        /// <summary>
        /// 获取当前方案是不是自定义的方案
        /// </summary>
        public bool IsCustomPlan
        {
            get { return false; }
        }
        /// <summary>
        /// 获取当前方案计算时是否可以筛选指定的开奖范围
        /// </summary>
        public bool CanScreenDataDuring
        {
            get
            {
                // True when the range spans more than two values: min 0 and max 9 give 9 > 1,
                // while a range of 0..1 gives false.
                return (this._maxValue - this._minValue) > 1;
            }
        }
        /// <summary>
        /// 获取或设置 精确的胆杀数据（用于极其特殊的胆杀计算）
        /// </summary>
        public List<int> DataDuring
        {
            get { return _dataDuring; }
            // Assigning null restores MaxDMSMCount to the full range width, for example 9 for
            // 0..9; a list caps it at one less than its count, so five allowed values give 4.
            set
            {
                _dataDuring = value;
                if (this._dataDuring == null)
                    MaxDMSMCount = (int)this._maxValue - (int)this._minValue;
                else
                    MaxDMSMCount = this._dataDuring.Count - 1;
            }
        }
        /// <summary>
        /// 源数据（从小到大）对应的 D1/D2/S1/S2/S3...
        /// </summary>
        public Dictionary<int, string> SourceDataDuring
        {
            get
            {
                // Built on first access and then cached; the bounds it uses are only set in the
                // constructor, so the cache does not go stale.
                if (this._sourceDataDuring == null)
                {
                    this._sourceDataDuring = new Dictionary<int, string>();

                    string format = "D";
                    // Keys run from min to max inclusive, and each value is zero-padded to the
                    // digit count of max: with max 11 the format is "D2", so key 3 maps to "03".
                    for (int i = (int)this._minValue; i <= this._maxValue; i++)
                        this._sourceDataDuring.Add(i, i.ToString(format + ((int)this._maxValue).ToString().Length.ToString()));
                }
                return this._sourceDataDuring;
            }
        }
        /// <summary>
        /// 设置或获取计划在初始化加载中的索引正确排序
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 获取方案中文名称（用于显示在界面上）
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 获取方案的计划系列名称
        /// </summary>
        public string Group { get; private set; }
        /// <summary>
        /// 获取方案的说明
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 获取方案的参数列表
        /// </summary>
        public List<PlanParameter> Parameters
        {
            get { return this._parameters; }
        }
        /// <summary>
        /// 获取或设置方案配置参数
        /// </summary>
        public PlanParameter CurParameterCopy
        {
            get { return _curParameterCopy; }
            set
            {
                // Setting the same instance again raises no change notification.
                if (ReferenceEquals(this._curParameterCopy, value))
                    return;
                _curParameterCopy = value;
                this.RaisePropertyChanged("CurParameterCopy");
            }
        }

        /// <summary>
        /// 获取方案的规范定义列表
        /// </summary>
        public List<LotteryDataNorm> Norms { get; private set; }
        /// <summary>
        /// 获取该方案是胆码方案还是杀码方案
        /// </summary>
        public DMSMType DSType { get; private set; }
        /// <summary>
        /// 获取最大的胆杀个数
        /// </summary>
        public int MaxDMSMCount { get; private set; }
        /// <summary>
        /// 获取最小的胆杀个数
        /// </summary>
        public int MinDMSMCount { get; private set; }
        /// <summary>
        /// 获取默认的胆杀个数
        /// </summary>
        public int DefaultDSCount { get; private set; }
        /// <summary>
        /// 获取默认的追号周期
        /// </summary>
        public int DefaultCycle { get; private set; }
        /// <summary>
        /// 获取命中期数
        /// </summary>
        public int StandardCount { get; private set; }

        public bool ShowRightCount { get; private set; }

        public DSPlan(IEnumerable<LotteryDataNorm> norms)
        {
            // The norms are enumerated twice, once to copy and once to find the bounds, so the
            // sequence must yield the same items both times. Norms 0..9 and 1..6 give min 0, max 9
            // and MaxDMSMCount 9.
            this.Norms = new List<LotteryDataNorm>(norms);
            foreach (LotteryDataNorm item in norms)
            {
                this._minValue = Math.Min(this._minValue, (double)item.MinValue);
                this._maxValue = Math.Max(this._maxValue, (double)item.MaxValue);
            }
            this.MaxDMSMCount = (int)this._maxValue - (int)this._minValue;

            this.MinDMSMCount = 1;
        }

        public void LoadXml(XElement config)
        {
            // A null element leaves every setting at its constructor default; each attribute below
            // is optional.
            if (config == null)
                return;

            var d = config.Attribute("DSType");
            if (d != null)
            {
                // DSType is stored as the enum's integer value, not its name.
                this.DSType = (DMSMType)Convert.ToInt32(d.Value);
            }

            d = config.Attribute("Name");
            if (d != null)
            {
                this.Name = d.Value;
            }

            d = config.Attribute("Group");
            this.Group = d != null ? d.Value : DEFAULT_GROUPNAME;

            d = config.Attribute("Description");
            if (d != null)
            {
                this.Description = d.Value;
            }

            d = config.Attribute("DefaultDSCount");
            // The fallback is (MaxDMSMCount + 1) / 3 + 1, capped at 10; for the range 0..9 that is
            // 10 / 3 + 1 = 4.
            this.DefaultDSCount = d != null ? Convert.ToInt32(d.Value) : Math.Min(10, (this.MaxDMSMCount + 1) / 3 + 1);

            d = config.Attribute("DefaultCycle");
            this.DefaultCycle = d != null ? Convert.ToInt32(d.Value) : 3;

            d = config.Attribute("StandardCount");
            // DSType must already be read at this point. For 胆码 plans StandardCount defaults to 1
            // and also becomes the minimum count; for every other type it defaults to the number
            // of norms, and the minimum stays 1.
            if (this.DSType == DMSMType.DM)
            {
                this.StandardCount = d != null ? Convert.ToInt32(d.Value) : 1;
                this.MinDMSMCount = this.StandardCount;
            }
            else
            {
                this.StandardCount = d != null ? Convert.ToInt32(d.Value) : this.Norms.Count;
                this.MinDMSMCount = 1;
            }

            d = config.Attribute("Index");
            // The fallback of int.MaxValue makes a plan without an Index compare greater than any
            // configured index.
            this.Index = d != null ? Convert.ToInt32(d.Value) : int.MaxValue;

            d = config.Attribute("ShowRightCount");
            this.ShowRightCount = d != null ? Convert.ToBoolean(d.Value) : false;
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// 获取胆码或杀码的值，如果指定的参数集合为null， 则使用配置的参数值
        /// </summary>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            // When planParameter is null, CurParameterCopy must be set, because its members are
            // read below. For each of DMSMCount slots, every norm value is mapped through
            // GetNextValue, the results are summed and wrapped into the range, and a clash is
            // resolved by probing outward. The picks are then sorted and formatted.
            if (planParameter == null)
                planParameter = this.CurParameterCopy;

            var normValues = GetNormValue(data);
            var modulusCount = planParameter.Modulus.Length;

            int index;
            // This is only the initial capacity; each of the DMSMCount slots either receives a
            // value or the method throws.
            var result = new List<int>(planParameter.DMSMCount);
            for (int i = 0; i < planParameter.DMSMCount; i++)
            {
                var allValue = new int[this.Norms.Count];
                for (int row = 0; row < this.Norms.Count; row++)
                {
                    // The absolute value is written back into normValues, so a negative norm
                    // result counts as its magnitude in every slot.
                    normValues[row] = Math.Abs(normValues[row]);
                    allValue[row] = planParameter.GetNextValue(i, normValues[row], data.Term, (int)this._minValue, (int)this._maxValue);
                }

                // Wraps the sum into [min, max]. With range 0..9, mapped values 7 and 8 sum to 15,
                // and 15 % 10 + 0 = 5. With range 1..33, a sum of 40 gives 40 % 33 + 1 = 8.
                var newValue = (int)(allValue.Sum() % (this._maxValue - this._minValue + 1) + this._minValue);
                index = newValue;
                var leftStep = index - 1;

                if (this.DataDuring == null)
                {
                    // Each pass raises index by one and first tests the next lower value, which
                    // wins immediately if it is free. With earlier picks {5} and a new value of 5,
                    // index becomes 6 and leftStep 4 is free, so 4 is chosen. With picks {4,5} and
                    // a new value of 5, 4 is taken, leftStep drops to 3, and 6 is then accepted as
                    // free.
                    while (index > this._maxValue || result.Contains(index))
                    {
                        index++;
                        if (leftStep >= this._minValue && !result.Contains(leftStep))
                        {
                            index = leftStep;
                            break;
                        }

                        leftStep--;
                        if (leftStep < this._minValue && index > this._maxValue)
                            throw new Exception("获取胆码/杀码时出错：GetDMSM");
                    }
                    newValue = index;
                }
                else
                {
                    // The probing is the same, but a candidate must also belong to DataDuring. The
                    // same throw condition on the range bounds ends a search that finds nothing.
                    while (!this.DataDuring.Contains(index) || result.Contains(index))
                    {
                        index++;
                        if (this.DataDuring.Contains(leftStep) && !result.Contains(leftStep))
                        {
                            index = leftStep;
                            break;
                        }

                        leftStep--;
                        if (leftStep < this._minValue && index > this._maxValue)
                            throw new Exception("获取胆码/杀码时出错：GetDMSM");
                    }
                    newValue = index;
                }

                result.Add(newValue); // 应确保上述计算出的index值没有重复了
            }

            var r = new DMSMObject();
            // Sorted ascending before formatting, so the display order does not reflect the order
            // in which values were picked.
            r.ActualValue = (result = result.OrderBy(x => x, null).ToList());

            // The pad width is the digit count of the largest norm maximum, 2 for a max of 11, so
            // ValueList turns 3 into "03"; QunFaString uses no separator when the width is one
            // digit.
            var numLen = this.Norms.Max(x => x.MaxValue).ToString().Length;

            r.PresentString = result.ToSplitNumberString(numLen, " ");
            r.QunFaString = result.ToSplitNumberString(numLen, numLen > 1 ? " " : "");
            r.ValueList = result.Select(x => x.ToString().PadLeft(numLen, '0')).ToList();

            return r;
        }

        /// <summary>
        /// 获取指定开奖是预测的成功个数
        /// </summary>
        /// <returns>Result</returns>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            // Counts the draw's norm values that fall inside the predicted set for 胆码 plans, or
            // outside it for every other type.
            var normValues = GetNormValue(data);
            ObjectResult result = new ObjectResult(0, null, null);
            // ActualValue is expected to hold the List<int> that GetDMSM stores.
            var source = dmsm.ActualValue as List<int>;
            int hitCount = 0;
            // Here the result is all or nothing: int.MaxValue once StandardCount hits are reached,
            // otherwise 0. With StandardCount 2, norm values 3, 8, 1 and the set {1,3}, the count
            // reaches 2 at the third value, so the result is int.MaxValue.
            if (!this.ShowRightCount)
            {
                if (this.DSType == DMSMType.DM)
                {
                    foreach (var value in normValues)
                    {
                        if (source.Contains(value))
                        {
                            ++hitCount;
                            if (hitCount == this.StandardCount)
                                break;
                        }
                    }
                }
                else
                {
                    foreach (var value in normValues)
                    {
                        if (!source.Contains(value))
                        {
                            ++hitCount;
                            if (hitCount == this.StandardCount)
                                break;
                        }
                    }
                }
                result.Result = hitCount == this.StandardCount
                    ? int.MaxValue
                    : 0;
            }
            else   //显示中胆数的判断方式
            {
                // Every hit is counted, and the count itself is returned once it reaches
                // StandardCount: with StandardCount 2, three hits give 3 and one hit gives 0.
                if (this.DSType == DMSMType.DM)
                {
                    foreach (var value in normValues)
                    {
                        if (source.Contains(value))
                            ++hitCount;
                    }
                }
                else
                {
                    foreach (var value in normValues)
                    {
                        if (!source.Contains(value))
                            ++hitCount;
                    }
                }
                result.Result = hitCount >= this.StandardCount
                    ? hitCount
                    : 0;
            }

            // Draw numbers are joined with spaces when lottery numbers are wider than one
            // character; otherwise they are joined with no separator.
            if (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1)
                result.Data = data.Data.Select(x => x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " ");
            else
                result.Data = data.Data.ToSplitString("");

            return result;
        }

        /// <summary>
        /// 获取当前胆杀公式的分组表达式
        /// </summary>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            // Builds a nested expression that names each norm together with the predicted values.
            // A 胆码 plan with StandardCount 1 yields 或(在(n1,v…),在(n2,v…)); other 胆码 counts yield
            // 大等于(相加(在(…),…),StandardCount). Other types use 不在, with 并(…) when every norm must
            // miss and the 大等于/相加 form otherwise.
            var result = dmsm.ActualValue as List<int>;

            var sb = new StringBuilder();
            if (this.DSType == DMSMType.DM)
            {
                if (this.StandardCount == 1)
                {
                    sb.Append("或(");
                    {
                        for (int i = 0; i < this.Norms.Count; i++)
                        {
                            sb.Append("在(");
                            sb.Append(this.Norms[i].Name);
                            sb.Append(",");
                            sb.Append(result.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }

                        // Drops the comma left after the last term.
                        sb.Remove(sb.Length - 1, 1);
                    }
                    sb.Append(")");
                }
                else
                {
                    sb.Append("大等于(");
                    {
                        sb.Append("相加(");
                        for (int i = 0; i < this.Norms.Count; i++)
                        {
                            sb.Append("在(");
                            sb.Append(this.Norms[i].Name);
                            sb.Append(",");
                            sb.Append(result.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }

                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(")");
                    }
                    sb.Append(",");
                    sb.Append(this.StandardCount);
                    sb.Append(")");
                }
            }
            else
            {
                if (this.StandardCount == this.Norms.Count)
                {
                    sb.Append("并(");
                    {
                        for (int i = 0; i < this.Norms.Count; i++)
                        {
                            sb.Append("不在(");
                            sb.Append(this.Norms[i].Name);
                            sb.Append(",");
                            sb.Append(result.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }

                        sb.Remove(sb.Length - 1, 1);
                    }
                    sb.Append(")");
                }
                else
                {
                    sb.Append("大等于(");
                    {
                        sb.Append("相加(");
                        for (int i = 0; i < this.Norms.Count; i++)
                        {
                            sb.Append("不在(");
                            sb.Append(this.Norms[i].Name);
                            sb.Append(",");
                            sb.Append(result.ToSplitString(","));
                            sb.Append(")");
                            sb.Append(",");
                        }

                        sb.Remove(sb.Length - 1, 1);
                        sb.Append(")");
                    }
                    sb.Append(",");
                    sb.Append(this.StandardCount);
                    sb.Append(")");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Compiles each norm's expression once into a NumberFunction, with every function bound to
        /// the same array of basic variables. The lock and the recheck of _functions mean that
        /// concurrent first callers build it only once.
        /// </summary>
        private void Init()
        {
            lock (this._initLock)
            {
                if (this._functions != null)
                    return;

                DataVariable[] vars = null;
                NumberFunction[] functions = null;

                vars = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();

                // The same dictionary is passed to every CreateFunction call, so all the norms'
                // functions share it.
                var temp = new Dictionary<string,NumberFunction>();
                functions = new NumberFunction[this.Norms.Count];
                for (int i = 0; i < this.Norms.Count; i++)
                    functions[i] = NumberFunction.CreateFunction(
                        CoreApp.Current.CurrentClient.NormManager.GetActualExpression(this.Norms[i]),
                                                  vars, (Dictionary<string, string>)null, temp);

                // The variables are assigned before the barrier and _functions after it, because
                // GetNormValue checks only _functions without locking. A caller that sees non-null
                // functions must also see the variables.
                this._dataVaribles = vars;
                Thread.MemoryBarrier();
                this._functions = functions;
            }
        }

        private int[] GetNormValue(LotteryData data)
        {
            if (this._functions == null)
                Init();

            // Draw element i goes into basic variable i, so data.Data needs at least as many
            // entries as there are variables.
            for (int i = 0; i < this._dataVaribles.Length; i++)
                this._dataVaribles[i].Data = data.Data[i];

            var result = new int[this.Norms.Count];
            for (int i = 0; i < this._functions.Length; i++)
            {
                // A NaN result falls back to the norm's MinValue, and the int cast truncates
                // toward zero, so 4.7 becomes 4.
                float value = this._functions[i].GetData();
                if (float.IsNaN(value))
                    value = this.Norms[i].MinValue;
                result[i] = (int)value;
            }

            // Resetting the functions and clearing the variables leaves no draw bound between
            // calls.
            foreach (var item in this._functions)
                item.ResetData();

            foreach (var item in this._dataVaribles)
                item.Data = null;

            return result;
        }
    }
}
