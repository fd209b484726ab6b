/*
 * Builds, from one draw, a separate value set for each configured norm, then scores later draws
 * against those sets and renders them as a group expression. The constructor fixes Norms and
 * MaxDMSMCount, and LoadXml then fills the remaining settings from XML attributes. GetDMSM
 * evaluates every norm on the draw through GetNormValue and asks the PlanParameter for DMSMCount
 * distinct values per norm. It packs the result into a DMSMObject whose ActualValue is a
 * List<List<int>> in norm order. CheckDMSMCorrection and GetGroupExpression cast that same
 * ActualValue back, so they expect objects built by GetDMSM of a plan with the same norms. Norm
 * formulas are compiled once by Init and reused on every call through shared data variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IntelligentPlanning.DataEngine;
using System.Xml.Linq;
using System.Threading;

namespace IntelligentPlanning.CP.app
{
    public class DWDSPlan : NotifyPropertyChangedBase, IDataPlan
    {
        /// <summary>
        /// 默认系列标记
        /// </summary>
        public const string DEFAULT_GROUPNAME = "直选系列";

        #region IDataPlan 成员

        /// <summary>
        /// 是否是高级自定义方案
        /// </summary>
        public bool IsCustomPlan
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否可以指定优化期号范围
        /// </summary>
        public bool CanScreenDataDuring
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 优化期号范围，与 <see cref="SourceDataDuring"/> 同指代，表达同一意义，对参数的赋值将同步
        /// </summary>
        public List<int> DataDuring
        {
            get;
            set;
        }

        /// <summary>
        /// 优化期号范围，与 <see cref="DataDuring"/> 同指代，表达同一意义
        /// </summary>
        public Dictionary<int, string> SourceDataDuring
        {
            get;
            private set;
        }

        /// <summary>
        /// 方案索引
        /// </summary>
        public int Index
        {
            get;
            set;
        }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// 方案所属系列，同系列下选码互斥
        /// </summary>
        public string Group
        {
            get;
            private set;
        }

        /// <summary>
        /// 方案描述
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        private List<PlanParameter> _parameters = new List<PlanParameter>();
        /// <summary>
        /// 支持的参数设置
        /// </summary>
        public List<PlanParameter> Parameters
        {
            get { return _parameters; }
        }

        private PlanParameter _curParameterCopy;
        /// <summary>
        /// 当前绑定的设计值
        /// </summary>
        public PlanParameter CurParameterCopy
        {
            get
            {
                return _curParameterCopy;
            }
            set
            {
                // The change notification is raised only when a different value is assigned, so
                // setting the same reference again is silent.
                if (_curParameterCopy == value)
                    return;
                _curParameterCopy = value;
                this.RaisePropertyChanged("CurParameterCopy");
            }
        }

        /// <summary>
        /// 标准Norm的集合,适用于多Norm的选码（即缩水一致）
        /// </summary>
        public List<LotteryDataNorm> Norms
        {
            get;
            private set;
        }

        /// <summary>
        /// 指示是胆码还是杀码
        /// </summary>
        public DMSMType DSType
        {
            get;
            private set;
        }

        /// <summary>
        /// 指示该方案支持的最大胆码/杀码个数设置
        /// </summary>
        public int MaxDMSMCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 指示该方案支持的最小胆码/杀码个数设置
        /// </summary>
        public int MinDMSMCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 指示该方案的默认PlanParameter类的DSCount参数值
        /// </summary>
        public int DefaultDSCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 指示该方案的默认PlanParameter类的Cycle参数值
        /// </summary>
        public int DefaultCycle
        {
            get;
            private set;
        }

        /// <summary>
        /// 指示缩水一致的范围，例如3个常规，则StandardCount=3，如果是4个常规选3个，则StandardCount=3
        /// </summary>
        public int StandardCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 指示是否显示如果出现该号码则过滤后的注数，否则显示 Result Column为MaxValue
        /// </summary>
        public bool ShowRightCount
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Guards Init so that the norm functions and data variables are built by only one thread.
        /// </summary>
        private readonly object _initLock = new object();

        /// <summary>
        /// 构造新的<see cref="DWDSPlan"/>实例
        /// </summary>
        /// <param name="norms"></param>
        public DWDSPlan(IEnumerable<LotteryDataNorm> norms)
        {
            // The norms are copied into the plan's own list, so the order of Norms here is the
            // order used by every later index.
            this.Norms = new List<LotteryDataNorm>(norms);
            // Starting from int.MaxValue, so a plan with no norms keeps that value as its
            // MaxDMSMCount.
            int maxValue = int.MaxValue;
            foreach (var item in norms)
            {
                // The narrowest norm limits the count. For example, norms 0..9 and 0..27 give
                // min(9, 27) = 9, one less than the ten values of the narrower norm.
                maxValue = Math.Min(maxValue, (int)item.MaxValue - (int)item.MinValue);
            }
            this.MaxDMSMCount = maxValue;
            this.MinDMSMCount = 1;
        }

        /// <summary>
        /// Attributes that are absent leave Name, DSType and Description unchanged and give the
        /// other settings their defaults. Malformed numeric or boolean text makes Convert throw.
        /// </summary>
        public void LoadXml(XElement config)
        {
            if (config == null)
                return;

            XAttribute attr = config.Attribute("DSType");
            if (attr != null)
                this.DSType = (DMSMType)(Convert.ToInt32(attr.Value));

            attr = config.Attribute("Name");
            if (attr != null)
                this.Name = attr.Value;

            attr = config.Attribute("Group");
            this.Group = attr != null ? attr.Value : DEFAULT_GROUPNAME;

            attr = config.Attribute("Description");
            if (attr != null)
                this.Description = attr.Value;

            attr = config.Attribute("DefaultDSCount");
            // Default example: MaxDMSMCount 9 gives (9 + 1) / 3 + 1 = 4. MaxDMSMCount 27 gives 28
            // / 3 + 1 = 10, which is also the cap.
            this.DefaultDSCount = attr != null ? Convert.ToInt32(attr.Value) : Math.Min((MaxDMSMCount + 1) / 3 + 1, 10);

            attr = config.Attribute("DefaultCycle");
            this.DefaultCycle = attr != null ? Convert.ToInt32(attr.Value) : 3;

            attr = config.Attribute("StandardCount");
            // Defaulting to Norms.Count makes CheckDMSMCorrection and GetGroupExpression take
            // their all-norms branch.
            this.StandardCount = attr != null ? Convert.ToInt32(attr.Value) : Norms.Count;

            attr = config.Attribute("Index");
            // Plans without an Index get int.MaxValue.
            this.Index = attr != null ? Convert.ToInt32(attr.Value) : int.MaxValue;

            attr = config.Attribute("ShowRightCount");
            ShowRightCount = attr != null ? Convert.ToBoolean(attr.Value) : false;

            attr = config.Attribute("MinDMSMCount");
            if (attr != null)
                this.MinDMSMCount = Convert.ToInt32(attr.Value);
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// 获取定胆/杀码的结果
        /// </summary>
        /// <param name="data">要选码的数据序列</param>
        /// <param name="planParameter">选码参数，如果为 null ，则采用属性 <see cref="CurParameterCopy"/></param>
        /// <returns>CP实例化的定胆/杀码对象</returns>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            // When both the argument and CurParameterCopy are null, the Modulus access below
            // throws.
            if (planParameter == null)
                planParameter = CurParameterCopy;

            // Computing the norm values first also triggers Init on the first call.
            int[] normValue = GetNormValue(data);

            int paramCount = planParameter.Modulus.Length;
            //这是原来的数据
            List<List<int>> source = new List<List<int>>(this.Norms.Count);

            // For each norm, gathers DMSMCount distinct values. The counter j advances only when a
            // value is actually added, so the inner loop runs until the set is full.
            for (int i = 0; i < this.Norms.Count; i++)
            {
                List<int> thiss = new List<int>(planParameter.DMSMCount);
                for (int j = 0; j < planParameter.DMSMCount; )
                {
                    // The absolute value is written back into normValue, so every later
                    // GetNextValue call for this norm receives the non-negative output.
                    normValue[i] = Math.Abs(normValue[i]);
                    int value = planParameter.GetNextValue(j, normValue[i], data.Term, (int)this.Norms[i].MinValue, (int)this.Norms[i].MaxValue);
                    int temp = value;
                    int temp2 = temp - 1;
                    bool added = false;
                    // Collision handling: while the candidate is above MaxValue or already taken,
                    // the upward candidate is stepped and the downward candidate is tried. Example
                    // for range 0..9 with {5, 6} taken and candidate 6: temp becomes 7 and temp2 =
                    // 5 is taken, so temp2 becomes 4. The loop then stops at 7. With {9} taken and
                    // candidate 9, temp2 = 8 is free and is chosen.
                    while (temp > (int)this.Norms[i].MaxValue || thiss.Contains(temp))
                    {
                        temp++;
                        if (temp2 >= this.Norms[i].MinValue && !thiss.Contains(temp2))
                        {
                            value = temp2;
                            thiss.Add(value);
                            j++;
                            added = true;
                            break;
                        }

                        temp2--;
                        if (temp2 < this.Norms[i].MinValue && temp > this.Norms[i].MaxValue)
                        {
                            // Reached only when no free value exists on either side of the norm's
                            // range, for example when DMSMCount exceeds the number of values in
                            // that range.
                            throw new Exception("获取胆码/杀码时出错：GetDMSM");
                        }
                    }

                    if (added)
                        continue;

                    value = temp;
                    thiss.Add(value);
                    j++;
                }

                // Each norm's set is stored in ascending order, regardless of the order in which
                // the values were picked.
                source.Add(thiss.OrderBy<int, int>(x => x).ToList<int>());
            }
            DMSMObject obj = new DMSMObject();
            obj.ValueList = new List<string>();
            List<string> largeSaver = new List<string>(source.Count);
            for (int superCount = 0; superCount < source.Count; superCount++)
            {
                // Width is the digit count of the norm's MaxValue. For a maximum of 27 the width
                // is 2, so 5 is listed as "05" and the numbers are separated by a space.
                // Single-digit norms are joined without a separator.
                int len = Norms[superCount].MaxValue.ToString().Length;
                largeSaver.Add(source[superCount].ToSplitNumberString(len,len>1?" ":""));
                obj.ValueList.AddRange(from x in source[superCount] select x.ToString().PadLeft(len, '0'));
            }
            obj.ActualValue = source;
            // The per-norm strings are joined with the client's ZhiXuanSplit separator.
            // QunFaString uses the same separator with surrounding whitespace trimmed.
            obj.PresentString = largeSaver.ToSplitString(CoreApp.Current.CurrentClient.ZhiXuanSplit);
            obj.QunFaString = largeSaver.ToSplitString(CoreApp.Current.CurrentClient.ZhiXuanSplit.Trim());
            return obj;
        }

        /// <summary>
        /// 检查开奖结果是否符合缩水
        /// </summary>
        /// <param name="data">开奖结果</param>
        /// <param name="dmsm">胆码/杀码对象</param>
        /// <returns>结果</returns>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            // Result starts at 0, which is the value kept for a miss in every branch.
            ObjectResult result = new ObjectResult(0, null, null);
            int[] normValue = GetNormValue(data);

            // ActualValue must hold one list per norm in Norms order, as GetDMSM stores it.
            List<List<int>> source = dmsm.ActualValue as List<List<int>>;
            if (this.StandardCount == Norms.Count)
            {
                // DM with all norms: every norm's drawn value must lie in its own set. One miss
                // ends the check.
                if (this.DSType == DMSMType.DM)
                {
                    int il = 1;

                    for (int i = 0; i < normValue.Length; i++)
                    {
                        if (!source[i].Contains(normValue[i]))
                        {
                            il = 0;
                            break;
                        }
                    }

                    // ShowRightCount chooses what a success reports: int.MaxValue when false,
                    // StandardCount when true.
                    if (!ShowRightCount)
                    {
                        result.Result = il == 1 ? int.MaxValue : 0;
                    }
                    else
                    {
                        result.Result = il == 1 ? StandardCount : 0;
                    }
                }
                else
                {
                    // SM with all norms: success only if no norm's drawn value appears in its set.
                    int il = 1;

                    for (int i = 0; i < normValue.Length; i++)
                    {
                        if (source[i].Contains(normValue[i]))
                        {
                            il = 0;
                            break;
                        }
                    }

                    if (!ShowRightCount)
                    {
                        result.Result = il == 1 ? int.MaxValue : 0;
                    }
                    else
                    {
                        result.Result = il == 1 ? StandardCount : 0;
                    }
                }
            }
            else
            {
                // Threshold mode counts the norms whose value is in the set. For example, with 4
                // norms and StandardCount 3, three hits give 3 (or int.MaxValue), while two hits
                // give 0.
                if (DSType == DMSMType.DM)
                {
                    int il = 0;
                    for (int i = 0; i < normValue.Length; i++)
                    {
                        if (source[i].Contains(normValue[i]))
                        {
                            il++;
                        }
                    }

                    if (!ShowRightCount)
                    {
                        result.Result = il >= StandardCount ? int.MaxValue : 0;
                    }
                    else
                    {
                        result.Result = il >= StandardCount ? il : 0;
                    }
                }
                else
                {
                    // For SM the count is of norms whose value is absent from the set, with the
                    // same threshold.
                    int il = 0;
                    for (int i = 0; i < normValue.Length; i++)
                    {
                        if (!source[i].Contains(normValue[i]))
                        {
                            il++;
                        }
                    }

                    if (!ShowRightCount)
                    {
                        result.Result = il >= StandardCount ? int.MaxValue : 0;
                    }
                    else
                    {
                        result.Result = il >= StandardCount ? il : 0;
                    }
                }
            }

            // Multi-character number formats render the drawn numbers padded to NumberStringLen
            // and separated by spaces. Otherwise the data is concatenated directly.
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
        /// 获取该号码组合在分组下的表达式
        /// </summary>
        /// <param name="dmsm">定胆/杀码对象</param>
        /// <returns>分组表达式</returns>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            // Expects the List<List<int>> stored by GetDMSM, with one list per norm.
            List<List<int>> source = dmsm.ActualValue as List<List<int>>;

            StringBuilder result = new StringBuilder();
            // All-norms example with two norms, DM: 并(在(A,1,2),在(B,3,4)). With a single norm the
            // 并( wrapper is omitted. SM prefixes each 在 term with 不.
            if (this.StandardCount == Norms.Count)
            {
                if (Norms.Count > 1)
                    result.Append("并(");
                for (int i = 0; i < source.Count; i++)
                {
                    if (this.DSType == DMSMType.SM)
                        result.Append("不");
                    result.Append("在(");
                    result.Append(Norms[i].Name);
                    result.Append(",");
                    result.Append(source[i].ToSplitString(","));
                    result.Append(")");
                    result.Append(",");
                }
                // Drops the trailing comma after the last 在 term.
                result.Remove(result.Length - 1, 1);
                if (Norms.Count > 1)
                    result.Append(")");
            }
            else
            {
                // Threshold example: 大等于(相加(在(A,…),在(B,…)),3). With a single norm there is no 相加
                // wrapper, and the comma left after the only term separates it from StandardCount.
                result.Append("大等于(");
                if (Norms.Count > 1)
                    result.Append("相加(");
                for (int i = 0; i < source.Count; i++)
                {
                    if (this.DSType == DMSMType.SM)
                        result.Append("不");
                    result.Append("在(");
                    result.Append(Norms[i].Name);
                    result.Append(",");
                    result.Append(source[i].ToSplitString(","));
                    result.Append(")");
                    result.Append(",");
                }
                if (Norms.Count > 1)
                {
                    result.Remove(result.Length - 1, 1);
                    result.Append("),");
                }
                result.Append(StandardCount);
                result.Append(")");
            }

            return result.ToString();
        }

        /// <summary>
        /// Basic norm variables shared by all compiled functions. GetNormValue binds them to a draw
        /// before evaluation and clears them afterwards.
        /// </summary>
        private IntelligentPlanning.DataEngine.DataVariable[] _dataVaribles;

        /// <summary>
        /// Compiled norm functions, one per entry of Norms and in the same order. Null means Init
        /// has not yet completed.
        /// </summary>
        private IntelligentPlanning.DataEngine.NumberFunction[] _functions;

        /// <summary>
        /// Double-checked lazy initialisation under _initLock. _dataVaribles is published before
        /// the memory barrier and _functions after it, so a caller that sees non-null _functions
        /// outside the lock also sees the variables.
        /// </summary>
        private void Init()
        {
            lock (this._initLock)
            {
                if (_functions != null)
                {
                    return;
                }

                IntelligentPlanning.DataEngine.DataVariable[] dataVaribles = null;
                IntelligentPlanning.DataEngine.NumberFunction[] functions = null;

                // One variable set and one normsDiction instance are shared across all
                // CreateFunction calls, so the functions read the same inputs.
                dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
                var normsDiction = new Dictionary<string, NumberFunction>();

                functions = new NumberFunction[Norms.Count];
                for (int i = 0; i < Norms.Count; i++)
                {
                    functions[i] = NumberFunction.CreateFunction(CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norms[i]), dataVaribles,null,normsDiction);
                }

                _dataVaribles = dataVaribles;
                Thread.MemoryBarrier();
                _functions = functions;
            }
        }

        /// <summary>
        /// 获取数据序列的Norm输出值
        /// </summary>
        /// <param name="data">数据序列</param>
        /// <returns>输出值</returns>
        private int[] GetNormValue(LotteryData data)
        {
            // The null check outside the lock avoids taking _initLock on every call once Init has
            // run.
            if (this._functions == null)
            {
                Init();
            }
            // Binds the variables positionally to the draw's data, so data.Data needs at least as
            // many entries as there are variables.
            for (int i = 0; i < this._dataVaribles.Length; i++)
            {
                this._dataVaribles[i].Data = data.Data[i];
            }
            int[] normValues = new int[Norms.Count];
            for (int i = 0; i < this._functions.Length; i++)
            {
                float normValue = this._functions[i].GetData();
                // An undefined norm result is replaced by the norm's MinValue.
                if (float.IsNaN(normValue))
                    normValue = Norms[i].MinValue;
                // The cast truncates toward zero. For example, 3.7 becomes 3 and -2.5 becomes -2.
                normValues[i] = (int)normValue;
            }
            // Function state is reset and the variables are unbound after each evaluation, so the
            // next draw starts from a clean binding.
            foreach (NumberFunction t in this._functions)
            {
                t.ResetData();
            }
            for (int i = 0; i < _dataVaribles.Length; i++)
            {
                this._dataVaribles[i].Data = null;
            }
            return normValues;
        }


    }
}
