/*
 * Turns each draw into one integer per norm, builds a list of multi-position picks from recent
 * draws, and checks later draws against that list. GetNormValue computes a draw's values, and it
 * runs Init the first time to compile each norm's expression and fill _dataMap with the values
 * each norm allows. GetDMSM walks back through the PrevData chain collecting distinct valid picks,
 * tops them up by counting through combinations, keeps only picks that share a value with GetRD's
 * most frequent recent values, and formats the rest. CheckDMSMCorrection and GetGroupExpression
 * read back the ActualValue list that GetDMSM stored. LoadXml fills the plan type, validity mode
 * and count limits that these methods read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using IntelligentPlanning.DataEngine;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// Implements IDataPlan as a custom plan over several norms at once; each pick is an int array
    /// with one value per entry of Norms, in the same order.
    /// </summary>
    public class Extend_HZRDDXPlan : NotifyPropertyChangedBase, IDataPlan
    {
        #region 常量成员声明

        public const string DEFAULT_GROUPNAME = "回追热胆大底系列";

        #endregion

        #region 数据成员定义

        /// <summary>
        /// Exposed unchanged through Parameters, so callers edit this same list.
        /// </summary>
        List<PlanParameter> _parameters = new List<PlanParameter>();
        PlanParameter _curParameterCopy = null;
        DataVariable[] _dataVaribles = null;
        NumberFunction[] _functions = null;

        // 针对就把号码的位置指针
        List<List<int>> _dataMap = null;
        /// <summary>
        /// Number of value combinations across all norms, set once in the constructor.
        /// </summary>
        int _allZuhe = 0;

        /// <summary>
        /// Guards Init so the compiled functions and _dataMap are built only once, even when
        /// several threads reach GetNormValue together.
        /// </summary>
        object _initLock = new object();

        #endregion

        /// <summary>
        /// Copies norms into Norms and multiplies the inclusive range sizes; three norms each
        /// spanning 0–9 give 10 × 10 × 10 = 1000 combinations. The sequence is enumerated twice,
        /// once for the copy and once for the product.
        /// </summary>
        public Extend_HZRDDXPlan(IEnumerable<LotteryDataNorm> norms)
        {
            this.Norms = new List<LotteryDataNorm>(norms);

            int all = 1;
            foreach (var item in norms)
            {
                all *= (int)(item.MaxValue - item.MinValue + 1);
            }
            _allZuhe = all;

            this.MinDMSMCount = 1;
        }

        public bool IsCustomPlan
        {
            get { return true; }
        }

        /// <summary>
        /// Reads the plan settings from attributes; a null config leaves everything unset. Numeric
        /// and boolean attributes go through Convert, so a malformed value throws FormatException
        /// and stops loading partway.
        /// </summary>
        public void LoadXml(XElement config)
        {
            if (config == null) return;

            XAttribute attr = config.Attribute("DSType");
            if (attr != null)
                this.DSType = (DMSMType)Convert.ToInt32(attr.Value);
            attr = config.Attribute("Name");
            if (attr != null)
                this.Name = attr.Value;

            attr = config.Attribute("Group");
            // Without a Group attribute the plan falls into DEFAULT_GROUPNAME.
            this.Group = attr == null ? DEFAULT_GROUPNAME : attr.Value;

            attr = config.Attribute("Description");
            if (attr != null)
                this.Description = attr.Value;
            
            attr = config.Attribute("DefaultCycle");
            this.DefaultCycle = attr == null ? 3 : Convert.ToInt32(attr.Value);
            attr = config.Attribute("Index");

            // A missing Index becomes the largest possible int.
            this.Index = attr == null ? int.MaxValue : Convert.ToInt32(attr.Value);

            attr = config.Attribute("IsDiff");
            this.IsDiff = attr != null && Convert.ToBoolean(attr.Value);

            attr = config.Attribute("IsAscending");
            this.IsAscending = attr != null && Convert.ToBoolean(attr.Value);

            // An ascending plan must state its limit. Otherwise the limit comes from the
            // attribute, or it is derived from how many values each norm allows after removing its
            // FN entries, minus one.
            attr = config.Attribute("MaxDMSMCount");
            if (this.IsAscending && attr == null)
            {
                throw new Exception("递增型的单选计划配置需要指定最大定码个数！");
            }
            else if (attr != null)
            {
                this.MaxDMSMCount = Convert.ToInt32(attr.Value);
            }
            else
            {
                if (this.IsDiff)
                {
                    double result = 1;

                    for (int i = 0; i < this.Norms.Count; i++)
                    {
                        LotteryDataNorm norm = this.Norms[i];
                        // In distinct-value mode each further position loses one more choice:
                        // three 0–9 norms with empty FN give 10 × 9 × 8 = 720, so MaxDMSMCount is
                        // 719.
                        result *= norm.MaxValue - norm.MinValue - norm.FN.Count + 1 - i;
                    }
                    this.MaxDMSMCount = (int)result - 1;
                }
                else
                {
                    int result = 1;
                    foreach (var item in this.Norms)
                    {
                        // Two 0–9 norms with one FN entry each give 9 × 9 = 81, so MaxDMSMCount is
                        // 80.
                        result *= (int)(item.MaxValue - item.MinValue - item.FN.Count + 1);
                    }
                    this.MaxDMSMCount = result - 1;
                }
            }

            attr = config.Attribute("DefaultDSCount");
            // The default count is a third of the combinations plus one, capped at 10.
            // MaxDMSMCount 8 gives 9 / 3 + 1 = 4, while 80 gives 28, which is capped to 10.
            this.DefaultDSCount = attr == null ? Math.Min(10, (this.MaxDMSMCount + 1) / 3 + 1) : Convert.ToInt32(attr.Value);
        }

        public override string ToString()
        {
            return this.Name;
        }

        #region IPlan接口定义

        /// <summary>
        /// Counts how often each norm value appears over the current draw and up to five earlier
        /// ones, or fewer when the PrevData chain ends. It returns at most five values, ordered by
        /// count with the highest first; GetDMSM keeps only picks containing one of them.
        /// </summary>
        List<int> GetRD(LotteryData data)
        {
            LotteryData tempData = data;
            Dictionary<int, int> record = new Dictionary<int, int>();

            // 查询前6期出现的个数
            for (int i = 1; i < 7 && tempData != null; i++)
            {
                int[] valueItem = GetNormValue(tempData);

                for (int j = 0; j < valueItem.Length; j++)
                {
                    int value = valueItem[j];
                    if (record.ContainsKey(value))
                        record[value]++;
                    else
                        record.Add(value, 1);
                }
                
                tempData = tempData.PrevData;
            }

            // OrderByDescending is stable, so values with equal counts stay in the dictionary's
            // enumeration order.
            List<int> result = record.OrderByDescending(x => x.Value).Select(y => y.Key).ToList();
            if (result.Count > 5)
                result = result.Take(5).ToList();
            return result;
        }

        /// <summary>
        /// Builds up to DMSMCount picks, newest draw first. Each draw's norm values become a
        /// candidate, which is kept if it passes CheckInnerData and was not already taken. A null
        /// parameter falls back to CurParameterCopy.
        /// </summary>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            if (planParameter == null)
                planParameter = this.CurParameterCopy;

            List<int[]> result = null;
            LotteryData tempData = data;
            result = new List<int[]>(planParameter.DMSMCount);
            List<int> record = new List<int>();

            while (tempData != null && result.Count < planParameter.DMSMCount)
            {
                int[] numberItem = GetNormValue(tempData);
                int numberIndex = 0;

                // Encodes the pick as a mixed-radix index over _dataMap, with the last norm
                // varying fastest; for three 0–9 norms, the values 3, 5, 7 give 3 × 100 + 5 × 10 +
                // 7 = 357. _dataMap is ready here because GetNormValue has already run Init.
                for (int i = 0; i < this.Norms.Count; i++)
                {
                    int count = 1;
                    for (int j = this.Norms.Count - 1; j > i; j--)
                    {
                        count *= _dataMap[j].Count;
                    }
                    numberIndex += _dataMap[i].IndexOf(numberItem[i]) * count;
                }

                // Duplicates are checked by index rather than by array, because two arrays with
                // equal contents are different objects to Contains.
                if (CheckInnerData(numberItem) && !record.Contains(numberIndex))
                {
                    record.Add(numberIndex);
                    result.Add(numberItem);
                }

                tempData = tempData.PrevData;
            }

            List<int> numberItem2 = null;
            // When history runs out before the count is reached, picks are topped up by counting
            // through combinations, starting from every norm's minimum.
            if (result.Count < planParameter.DMSMCount)
            {
                numberItem2 = new List<int>();
                for (int i = 0; i < this.Norms.Count; i++)
                {
                    numberItem2.Add((int)Norms[i].MinValue);
                }
            }

            while (result.Count < planParameter.DMSMCount)
            {
                int[] numberItem3 = new int[this.Norms.Count];
                int numberIndex3 = 0;
                for (int i = 0; i < this.Norms.Count; i++)
                {
                    numberItem3[i] = numberItem2[i];
                    int count = 1;
                    for (int j = this.Norms.Count - 1; j > i; j--)
                    {
                        count *= _dataMap[j].Count;
                    }
                    numberIndex3 += _dataMap[i].IndexOf(numberItem3[i]) * count;
                }

                if (CheckInnerData(numberItem3) && !record.Contains(numberIndex3))
                {
                    record.Add(numberIndex3);
                    result.Add(numberItem3);
                }

                // This is an odometer step: the last position below its MaxValue is raised, and
                // every position after it resets to MinValue; with two 0–9 norms, 0,9 becomes 1,0.
                // If every position wraps, flag stays 0 and the exception is thrown.
                int flag = 1;
                for (int i = this.Norms.Count - 1; i >= 0; i--)
                {
                    if (numberItem2[i] < Norms[i].MaxValue)
                    {
                        numberItem2[i]++;
                        flag = 1;
                        break;
                    }
                    numberItem2[i] = (int)Norms[i].MinValue;
                    flag = 0;
                }
                if (flag == 0)
                {
                    throw new Exception("扩展大底计划异常！");
                }
            }

            // A pick survives only if at least one of its positions holds a value from rd, so the
            // returned list can be shorter than DMSMCount or even empty.
            List<int> rd = GetRD(data);

            // Iterates over a copy so that Remove on result does not break the enumeration.
            foreach (var item in result.ToList())
            {
                bool isRemove = true;
                foreach (var input in item)
                {
                    if (rd.Contains(input))
                    {
                        isRemove = false;
                        break;
                    }
                }
                if (isRemove)
                    result.Remove(item);
            }

            DMSMObject dmsm = new DMSMObject();
            dmsm.ValueList = new List<string>();
            // Sorts picks by their ToSplitNumberString text, built with the digit count of the
            // largest MaxValue and a comma separator, so the order is textual rather than numeric.
            result = result.OrderBy(x => x.ToSplitNumberString(((int)this.Norms.Max(y => y.MaxValue)).ToString().Length, ",")).ToList();

            List<string> resultString = new List<string>(result.Count);

            for(int i = 0; i < result.Count; i++)
            {
                resultString.Add("");
            }

            // Width of the largest MaxValue: one-digit ranges print values as they are, while
            // wider ranges zero-pad through the D format, so width 2 turns 5 into 05. A norm's Map
            // entry, when present, replaces the printed value.
            int maxLen = ((int)Norms.Max(x => x.MaxValue)).ToString().Length;
            if (maxLen == 1)
            {
                // Fills column by column: each pick's string gets this norm's text appended.
                // ValueList receives all picks' entries for the first norm, then all of them for
                // the second, and so on.
                for (int j = 0; j < this.Norms.Count; j++)
                {
                    Dictionary<float, string> map = this.Norms[j].Map;

                    for (int i = 0; i < result.Count; i++)
                    {
                        string str = result[i][j].ToString();
                        string mapped;
                        if (map != null && map.TryGetValue(result[i][j], out mapped))
                        {
                            str = mapped;
                        }
                        resultString[i] += str;
                        dmsm.ValueList.Add(str);
                    }
                }
                // ActualValue keeps the int arrays that CheckDMSMCorrection and GetGroupExpression
                // read back.
                dmsm.ActualValue = result;
                dmsm.PresentString = resultString.ToSplitString(" ");
                dmsm.QunFaString = dmsm.PresentString;
            }
            else
            {
                string format = "D" + maxLen;

                for (int j = 0; j < this.Norms.Count; j++)
                {
                    Dictionary<float, string> map = this.Norms[j].Map;

                    for (int i = 0; i < result.Count; i++)
                    {
                        string str = result[i][j].ToString(format);
                        string mapped;
                        if (map != null && map.TryGetValue(result[i][j], out mapped))
                        {
                            str = mapped;
                        }
                        resultString[i] += str;
                        dmsm.ValueList.Add(str);
                    }
                }
                dmsm.ActualValue = result;
                dmsm.PresentString = resultString.ToSplitString(" ");
                dmsm.QunFaString = dmsm.PresentString;
            }

            return dmsm;
        }

        /// <summary>
        /// 检查内部组合号码是否合法
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        bool CheckInnerData(int nIndex)
        {
            // Decodes a mixed-radix index back into values, the reverse of the encoding in
            // GetDMSM: 357 over three 0–9 norms yields 3, 5, 7, which is then checked.
            int _nPos = nIndex;
            int[] numberItem = new int[Norms.Count];
            for (int i = 0; i < Norms.Count; i++)
            {
                int _count = 1;
                for (int j = Norms.Count - 1; j > i; j--)
                {
                    _count *= _dataMap[j].Count;
                }
                numberItem[i] = _dataMap[i][_nPos / _count];
                _nPos %= _count;
            }

            return CheckInnerData(numberItem);
        }

        /// <summary>
        /// 检查内部组合号码是否合理
        /// </summary>
        /// <param name="numberItem"></param>
        /// <returns></returns>
        bool CheckInnerData(int[] numberItem)
        {
            // Only one rule applies. Ascending mode requires strictly increasing values, so 1, 4,
            // 7 passes and 1, 4, 4 fails; otherwise distinct mode rejects any repeated value;
            // otherwise no value may be in its own norm's FN list. FN is not consulted in the
            // first two modes.
            if (IsAscending)
            {
                for (int i = 0; i < numberItem.Length; i++)
                {
                    if (i != 0 && numberItem[i] <= numberItem[i - 1])
                    {
                        return false;
                    }
                }
                return true;
            }
            else if (IsDiff)
            {
                List<int> check = new List<int>();

                for (int i = 0; i < numberItem.Length; i++)
                {
                    int item = numberItem[i];
                    if (check.Contains(item))
                    {
                        return false;
                    }
                    check.Add(item);
                }

                return true;
            }
            else
            {
                for (int i = 0; i < numberItem.Length; i++)
                {
                    LotteryDataNorm norm = Norms[i];
                    if (norm.FN.Contains(numberItem[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 根据投注数字来修正中奖次数代码表达式
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dmsm"></param>
        /// <returns></returns>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            // Computes the draw's norm values and looks for a pick equal to them at every
            // position; the loop stops after the first match.
            int[] valueItem = GetNormValue(data);
            ObjectResult result = new ObjectResult(0, null, null);

            List<int[]> list = dmsm.ActualValue as List<int[]>;
            int flag = 0;
            foreach (var item in list)
            {
                if (flag == 1)
                    break;

                int flag2 = 1;
                for (int i = 0; i < item.Length; i++)
                {
                    if (item[i] != valueItem[i])
                    {
                        flag2 = -1;
                        break;
                    }
                }
                if (flag2 == 1)
                {
                    flag = 1;
                }
            }

            // DM plans report a match as int.MaxValue and no match as 0; every other plan type
            // inverts this.
            if (this.DSType == DMSMType.DM)
            {
                result.Result = flag == 1 ? int.MaxValue : 0;
            }
            else
            {
                result.Result = flag == 1 ? 0 : int.MaxValue;
            }

            // Result.Data carries the draw's raw numbers as text: padded to the lottery's number
            // width and space-separated when that width exceeds one, otherwise concatenated.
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
        /// 获取计划大底/杀值号码的表达式
        /// </summary>
        /// <param name="dmsm"></param>
        /// <returns></returns>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            // Builds an expression such as 或(并(等于(A,1),等于(B,2)),并(等于(A,3),等于(B,4))) for picks 1,2
            // and 3,4 over norms named A and B. A single pick gets no 或 wrapper.
            List<int[]> actualValue = dmsm.ActualValue as List<int[]>;
            StringBuilder sb = new StringBuilder();
            if (actualValue.Count > 1)
                sb.Append("或(");
            for (int i = 0; i < actualValue.Count; i++)
            {
                sb.Append("并(");
                for (int j = 0; j < this.Norms.Count; j++)
                {
                    sb.Append("等于(").Append(Norms[j].Name).Append(",").Append(actualValue[i][j]).Append("),");
                }

                // Removes the comma after this pick's last 等于 term.
                sb.Remove(sb.Length - 1, 1);

                sb.Append(")");
                sb.Append(",");
            }

            // Drops the trailing comma after the last pick; with an empty list nothing is removed.
            if (actualValue.Count > 0)
                sb.Remove(sb.Length - 1, 1);

            if (actualValue.Count > 1)
                sb.Append(")");

            // For SM plans, the whole expression is wrapped in 不(...).
            if (DSType == DMSMType.SM)
            {
                sb.Insert(0, "不(");
                sb.Append(")");
            }
            return sb.ToString();
        }

        #endregion

        #region 数据成员

        /// <summary>
        /// 是否可以进行试机号码筛选
        /// </summary>
        public bool CanScreenDataDuring
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 号码范围
        /// </summary>
        public List<int> DataDuring { get; set; }

        /// <summary>
        /// 可选号码范围
        /// </summary>
        public Dictionary<int, string> SourceDataDuring { get; private set; }

        /// <summary>
        /// 计划排序
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 计划在切换器中的分类名
        /// </summary>
        public string Group { get; private set; }
        /// <summary>
        /// 计划名
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 计划描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 计划所需要的基础参数，目前有本期计划码个数和历史数据期数两项，以后可添加，但一定要保证已加入的参数不能删除，否则以前保存的历史记录可能不能正确显示
        /// </summary>
        public List<PlanParameter> Parameters
        {
            // Returns the live list, not a copy.
            get { return _parameters; }
        }
        /// <summary>
        /// 当前参数副本，参数副本在切换计划时被创建，主要用于参数修改的撤销操作
        /// </summary>
        public PlanParameter CurParameterCopy
        {
            get { return _curParameterCopy; }
            set
            {
                // Assigning the same reference raises no change notification.
                if (_curParameterCopy == value)
                    return;
                _curParameterCopy = value;
                this.RaisePropertyChanged("CurParameterCopy");
            }
        }
        /// <summary>
        /// 生成本计划的主要基础，通常来自奖池数据
        /// </summary>
        public List<LotteryDataNorm> Norms { get; private set; }

        /// <summary>
        /// 获取此计划类型
        /// </summary>
        public DMSMType DSType { get; private set; }

        /// <summary>
        /// 获取计划生成的最大定杀选码个数
        /// </summary>
        public int MaxDMSMCount { get; private set; }

        /// <summary>
        /// 获取计划生成的最小定杀选码个数
        /// </summary>
        public int MinDMSMCount { get; private set; }

        /// <summary>
        /// 默认定杀选码个数
        /// </summary>
        public int DefaultDSCount { get; private set; }

        /// <summary>
        /// 默认奖池历史检查数据周期
        /// </summary>
        public int DefaultCycle { get; private set; }

        /// <summary>
        /// 获取或设置是否是差值型计划
        /// </summary>
        public bool IsDiff { get; private set; }

        /// <summary>
        /// When true, CheckInnerData requires strictly increasing values, and LoadXml demands an
        /// explicit MaxDMSMCount.
        /// </summary>
        public bool IsAscending { get; private set; }

        #endregion

        #region 辅助方法

        // 加此锁的意图为保证计划编写者忘记手动执行初始化方法时的正确性（虽然编写者应该按文档手动执行初始化函数）。
        void Init()
        {
            lock (_initLock)
            {
                // Re-checked under the lock, so a thread that waited does not rebuild what another
                // thread just finished.
                if (_functions != null)
                    return;

                DataVariable[] dataVaribles = null;
                NumberFunction[] functions = null;

                dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();

                // One symbol table is shared by every norm's function.
                var lv_symble = new Dictionary<string, NumberFunction>();

                functions = new NumberFunction[Norms.Count];

                for (int i = 0; i < Norms.Count; i++)
                {
                    functions[i] = NumberFunction.CreateFunction(CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norms[i]),
                        dataVaribles, null, lv_symble);
                }

                // Holds, per norm, every integer from MinValue to MaxValue inclusive; a value's
                // position in its list is its digit in the mixed-radix index.
                _dataMap = new List<List<int>>(Norms.Count);
                for (int i = 0; i < Norms.Count; i++)
                {
                    var dd = new List<int>((int)Norms[i].MaxValue - (int)Norms[i].MinValue + 1);
                    for (int j = (int)Norms[i].MinValue; j <= (int)Norms[i].MaxValue; j++)
                    {
                        dd.Add(j);
                    }
                    _dataMap.Add(dd);
                }

                _dataVaribles = dataVaribles;
                // _functions is published last, after the barrier, because GetNormValue skips Init
                // once it sees a non-null value. The barrier keeps the earlier writes to
                // _dataVaribles and _dataMap from moving after it.
                Thread.MemoryBarrier();
                _functions = functions;
            }
        }

        int[] GetNormValue(LotteryData data)
        {
            if (_functions == null)
            {
                Init();
            }

            // 解决之前线程安全的问题
            for (int i = 0; i < _dataVaribles.Length; i++)
            {
                _dataVaribles[i].Data = data.Data[i];
            }
            var normValue = new int[Norms.Count];
            for (int i = 0; i < _functions.Length; i++)
            {
                float result = _functions[i].GetData();
                // NaN falls back to the norm's MinValue; other results are truncated toward zero
                // by the int cast, so 3.7 becomes 3.
                if (float.IsNaN(result))
                {
                    result = this.Norms[i].MinValue;
                }
                normValue[i] = (int)result;
            }

            // Resets each function and unbinds the variables so that no value from this draw
            // carries into the next call.
            foreach (var func in _functions)
            {
                func.ResetData();
            }
            foreach (var item in _dataVaribles)
            {
                item.Data = null;
            }

            return normValue;
        }

        #endregion
    }

}
