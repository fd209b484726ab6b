/*
 * Builds a "left and right of last value" set around the value a norm expression gives for a draw,
 * and scores later draws against it. The constructor binds the norm, and LoadXml then sets Num and
 * fixes the selection size at Num * 2. GetNormValue compiles the norm's expression once and
 * evaluates it against each draw's numbers. GetDMSM collects Num values below and Num values above
 * that result, wrapping at the norm's bounds, and shows them as Norm.Map text when a map exists.
 * CheckDMSMCorrection and GetGroupExpression test or describe membership in that set according to
 * DSType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using IntelligentPlanning.DataEngine;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 上期左右系列
    /// </summary>
    public class Extend_SQZYPlan : NotifyPropertyChangedBase, IDataPlan
    {
        /// <summary>
        /// 默认分组名称
        /// </summary>
        public const string DEFAULT_GROUPNAME = "上期左右系列";

        #region IPlan 成员

        public bool IsCustomPlan { get { return true; } }

        /// <summary>
        /// 能够进行数据时间筛选
        /// </summary>
        public bool CanScreenDataDuring { get { return false; } }

        /// <summary>
        /// 数据范围
        /// </summary>
        public List<int> DataDuring { get; set; }

        /// <summary>
        /// 原始数据范围
        /// </summary>
        public Dictionary<int, string> SourceDataDuring { get; private set; }

        public int Index { get; set; }

        /// <summary>
        /// 方案名称。相当于GroupName
        /// </summary>
        public string Name { get; private set; }

        public int Num { get; private set; }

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

        public LotteryDataNorm Norm { get; private set; }

        public DMSMType DSType { get; private set; }

        public int MaxDMSMCount { get; private set; }
        public int MinDMSMCount { get; private set; }
        /// <summary>
        /// 胆码/杀码个数的default值。在DSCount数值大于MaxDMSMCount时使用
        /// </summary>
        public int DefaultDSCount { get; private set; }
        public int DefaultCycle { get; private set; }

        #endregion

        public Extend_SQZYPlan(LotteryDataNorm norm)
        {
            this.Norm = norm;
            // This provisional limit subtracts Norm.FN.Count from the range span; LoadXml later
            // replaces it with Num * 2.
            this.MaxDMSMCount = (int)Norm.MaxValue - (int)Norm.MinValue - Norm.FN.Count;
            this.MinDMSMCount = 1;
            this.Index = norm.Index;
        }

        #region IPlan成员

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
            attr = config.Attribute("Num");
            // Num has no fallback, so the attribute must be present. Both count limits below equal
            // Num * 2, which fixes the selection size, e.g. Num 2 always gives four numbers.
            this.Num = Convert.ToInt32(attr.Value);
            this.DefaultDSCount = this.Num * 2;
            attr = config.Attribute("DefaultCycle");
            this.DefaultCycle = attr != null ? Convert.ToInt32(attr.Value) : 3;
            attr = config.Attribute("Index");
            this.Index = attr != null ? Convert.ToInt32(attr.Value) : int.MaxValue;
            this.MaxDMSMCount = this.Num * 2;
            this.MinDMSMCount = this.Num * 2;
            this.DefaultDSCount = this.Num * 2;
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
            if (planParameter == null) planParameter = this.CurParameterCopy;
            List<int> results = new List<int>(planParameter.DMSMCount);

            #region 胆码
            if (data != null)
            {
                int minValue = (int)Norm.MinValue;
                int maxValue = (int)Norm.MaxValue;
                int normValue = this.GetNormValue(data);
                int i = 0, temp;

                // Walks downward Num steps and wraps from below MinValue to MaxValue. Example in
                // 0..9 with value 1 and Num 2: it adds 0, then 9.
                i = 0; temp = normValue;
                while (i < this.Num)
                {
                    temp--;
                    if (temp < minValue) temp = maxValue;
                    results.Add(temp);
                    i++;
                }

                // Walks upward Num steps and wraps past MaxValue to MinValue. Continuing the
                // example, it adds 2 and 3, so the sorted set is 0 2 3 9.
                i = 0; temp = normValue;
                while (i < this.Num)
                {
                    temp++;
                    if (temp > maxValue) temp = minValue;
                    results.Add(temp);
                    i++;
                }
            }
            else
            {
                // Without a draw it returns MaxDMSMCount consecutive values starting at
                // Norm.MinValue. After LoadXml that is Num * 2 values, e.g. 0 1 2 3 for Num 2 in
                // 0..9.
                int i = 0, temp = (int)Norm.MinValue - 1;
                while (i < this.MaxDMSMCount)
                {
                    temp++;  
                    results.Add(temp);
                    i++;
                }
            }
            #endregion

            DMSMObject jg = new DMSMObject();
            results = results.OrderBy(x => x).ToList();
            // Width is the digit length of the norm's maximum as text, e.g. 9 gives 1 and 10 gives
            // 2.
            int r_numLen = Norm.MaxValue.ToString().Length;

            // Each number is looked up as a float key; numbers without a mapping fall back to
            // their zero-padded digits.
            if (Norm.Map != null)//如果是汉字走势
            {
                var map = Norm.Map;
                List<string> hz_result = new List<string>(results.Count);
                foreach (var temp in results)
                {
                    float dataf = temp;
                    string dataString = dataf.ToString();
                    string mapped;
                    if (map.TryGetValue(dataf, out mapped)) hz_result.Add(mapped);
                    else hz_result.Add(dataString.PadLeft(r_numLen, '0'));
                }
                jg.PresentString = hz_result.ToSplitString(" ");
                jg.QunFaString = hz_result.ToSplitString((r_numLen > 1 ? " " : ""));
                jg.ValueList = hz_result;
            }
            else
            {
                jg.PresentString = results.ToSplitNumberString(r_numLen, " ");
                jg.QunFaString = results.ToSplitNumberString(r_numLen, (r_numLen > 1 ? " " : ""));
                jg.ValueList = results.Select(x => x.ToString().PadLeft(r_numLen, '0')).ToList();
            }
            jg.ActualValue = results;
            return jg;
        }

        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            // Same scoring as the norm value check elsewhere: int.MaxValue when DM and the value
            // is in the set, or non-DM and it is absent, otherwise 0.
            int normValue = this.GetNormValue(data);
            ObjectResult result = new ObjectResult(0, null, null);
            List<int> jg = dmsm.ActualValue as List<int>;
            if (this.DSType == DMSMType.DM) result.Result = jg.Contains(normValue) ? int.MaxValue : 0;
            else result.Result = !jg.Contains(normValue) ? int.MaxValue : 0;
            if (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1)
                result.Data = data.Data.Select(x => x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " ");
            else result.Data = data.Data.ToSplitString("");

            return result;
        }

        /// <summary>
        /// Produces text such as 在(name,0,2,3,9) for DM and 不在(...) otherwise, listing the set in
        /// sorted order.
        /// </summary>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            List<int> ls = dmsm.ActualValue as List<int>;
            if (DSType == DMSMType.DM) return "在(" + Norm.Name + "," + ls.ToSplitString(",") + ")";
            else return "不在(" + Norm.Name + "," + ls.ToSplitString(",") + ")";
        }

        #endregion

        private DataVariable[] _dataVaribles;
        private NumberFunction _function;
        /// <summary>
        /// The variables and compiled function are created on the first call and reused afterwards,
        /// so the norm's expression is read only once. Each call binds variable i to data.Data[i],
        /// so Data must have at least as many entries as there are variables.
        /// </summary>
        private int GetNormValue(LotteryData data)
        {
            if (_function == null)
            {
                _dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
                _function = NumberFunction.CreateFunction(
                 CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norm), _dataVaribles, null, null);
            }
            for (int i = 0; i < _dataVaribles.Length; i++)
            {
                _dataVaribles[i].Data = data.Data[i];
            }
            float temp = _function.GetData();
            // Reset after each evaluation so the function starts fresh on the next call.
            _function.ResetData();
            // A NaN result falls back to the norm's minimum; any fraction is then truncated by the
            // int cast.
            if (float.IsNaN(temp)) temp = Norm.MinValue;
            // Clears the bindings so the shared variables keep no reference to this draw between
            // calls.
            foreach (var item in _dataVaribles)
            {
                item.Data = null;
            }
            return (int)temp;
        }
    }
}
