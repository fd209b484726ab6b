/*
 * Builds codes that are tuples of several norm values, taking the tuples from the most recent
 * distinct draws. When history runs short, it fills the remaining slots by counting upward through
 * every combination from the norms' minimums. Init lazily compiles one expression per norm over
 * shared variables and builds _dataMap, the per-norm value ranges used to encode each tuple as a
 * single mixed-radix index for duplicate detection. CheckInnerData filters tuples by the
 * IsAscending, IsDiff or FN rule. CheckDMSMCorrection then tests a draw's tuple for an exact
 * match, and GetGroupExpression renders the tuples as an or-of-ands expression.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml.Linq;
using IntelligentPlanning.DataEngine;
using System.Linq;
using System.Threading;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// A code here is one int[] with one entry per norm, in Norms order. ActualValue therefore
    /// holds a List&lt;int[]&gt;.
    /// </summary>
    public class Extend_DXPlan : NotifyPropertyChangedBase, IDataPlan
    {
        /// <summary>
        /// 历史回追大底系列计划名字
        /// </summary>
        public const string DEFAULT_GROUPNAME = "历史回追大底系列";

        private List<PlanParameter> _parameters = new List<PlanParameter>();

        private PlanParameter _curParameterCopy;

        private DataVariable[] _dataVaribles;

        private NumberFunction[] _functions;

        /// <summary>
        /// One list per norm, holding every integer from MinValue to MaxValue in order. The
        /// position of a value in its list is its digit in the mixed-radix index.
        /// </summary>
        private List<List<int>> _dataMap;

        /// <summary>
        /// The product of the norms' range sizes, for example 100 for two norms spanning 0 to 9.
        /// </summary>
        private int _allZuhe;

        /// <summary>
        /// Guards Init so that concurrent first calls compile the functions only once.
        /// </summary>
        private readonly object _initLock = new object();

        public bool IsCustomPlan
        {
            get { return true; }
        }

        public bool CanScreenDataDuring
        {
            get { return false; }
        }

        public List<int> DataDuring { get; set; }

        public Dictionary<int, string> SourceDataDuring { get; private set; }

        public int Index { get; set; }

        public string Name { get; private set; }

        public string Group { get; private set; }

        public string Description { get; set; }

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

        public List<LotteryDataNorm> Norms { get; private set; }

        public DMSMType DSType { get; private set; }

        public int MaxDMSMCount { get; private set; }

        public int MinDMSMCount { get; private set; }

        public int DefaultDSCount { get; private set; }

        public int DefaultCycle { get; private set; }

        /// <summary>
        /// 是否要求各数据互不相同
        /// </summary>
        public bool IsDiff { get; private set; }

        /// <summary>
        /// 是否是升序
        /// </summary>
        public bool IsAscending { get; private set; }

        public Extend_DXPlan(IEnumerable<LotteryDataNorm> norms)
        {
            Norms = new List<LotteryDataNorm>(norms);
            int zuhe = 1;
            foreach (var item in norms)
            {
                // Range sizes are counted inclusively, so 0 to 9 contributes 10. FN is ignored in
                // this product.
                zuhe *= (int)(item.MaxValue - item.MinValue + 1);
            }
            _allZuhe = zuhe;
            this.MinDMSMCount = 1;
        }

        public void LoadXml(XElement config)
        {
            if (config == null) return;

            var ie = config.Attribute("DSType");
            if (ie != null)
            {
                DSType = (DMSMType)Convert.ToInt32(ie.Value);
            }
            ie = config.Attribute("Name");
            if (ie != null)
            {
                Name = ie.Value;
            }
            ie = config.Attribute("Group");
            Group = ie != null ? ie.Value : DEFAULT_GROUPNAME;
            ie = config.Attribute("Description");
            if (ie != null)
            {
                Description = ie.Value;
            }
            ie = config.Attribute("DefaultCycle");
            DefaultCycle = ie != null ? Convert.ToInt32(ie.Value) : 3;
            ie = config.Attribute("Index");
            Index = ie != null ? Convert.ToInt32(ie.Value) : int.MaxValue;
            ie = config.Attribute("IsDiff");
            IsDiff = ie != null && Convert.ToBoolean(ie.Value);
            ie = config.Attribute("IsAscending");
            IsAscending = ie != null && Convert.ToBoolean(ie.Value);

            ie = config.Attribute("MaxDMSMCount");
            // An ascending plan must state its maximum explicitly, because neither formula below
            // accounts for the strictly-increasing rule.
            if (IsAscending && ie == null)
            {
                throw new Exception("递增型的单选计划配置需要指定最大定码个数！");
            }
            if (ie != null)
            {
                MaxDMSMCount = Convert.ToInt32(ie.Value);
            }
            else
            {
                if (IsDiff)
                {
                    // Each later norm loses one more choice because earlier values cannot repeat.
                    // Two norms spanning 0 to 9 with empty FN give 10 × 9 − 1 = 89. The double
                    // accumulator is truncated only at the end.
                    double zuhe = 1;
                    for (int i = 0; i < Norms.Count; i++)
                    {
                        var n = Norms[i];
                        zuhe *=(n.MaxValue - n.MinValue - n.FN.Count + 1 - i);
                    }
                    MaxDMSMCount = (int)zuhe - 1;
                }
                else
                {
                    // Without the IsDiff rule, the same two norms give 10 × 10 − 1 = 99.
                    int zuhe = 1;
                    foreach (var item in Norms)
                    {
                        zuhe *= (int)(item.MaxValue - item.MinValue - item.FN.Count + 1);
                    }
                    MaxDMSMCount = zuhe - 1;
                }
            }
            // For example, a MaxDMSMCount of 8 gives 9 / 3 + 1 = 4, and 99 gives 34, which is then
            // capped at 10.
            ie = config.Attribute("DefaultDSCount");
            // A third of the span plus one, capped at 10, from the MaxDMSMCount worked out above.
            DefaultDSCount = ie != null ? Convert.ToInt32(ie.Value) : Math.Min(10, (MaxDMSMCount + 1) / 3 + 1);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// A null planParameter falls back to CurParameterCopy, which must then be set, since its
        /// DMSMCount drives both loops.
        /// </summary>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            if (planParameter == null)
                planParameter = CurParameterCopy;

            LotteryData next = data;
            List<int[]> list = new List<int[]>(planParameter.DMSMCount);
            int tempAll = _allZuhe;
            List<int> indexDic = new List<int>();

            // Walks back from the given draw through PrevData until enough tuples are gathered or
            // the history ends. Only tuples that pass CheckInnerData and have not been seen yet
            // are kept.
            for (; next != null && list.Count < planParameter.DMSMCount; next = next.PrevData)
            {
                var numberItem = GetNormValue(next);
                //把在集合中的数值转换成Index
                int nIndex = 0;
                // Encodes the tuple in mixed radix, with each digit weighted by the product of the
                // later norms' range sizes. With two 0 to 9 norms, (3, 7) encodes as 3 × 10 + 7 =
                // 37.
                for (var i = 0; i < Norms.Count; i++)
                {
                    int daxiao = 1;
                    for (int len = Norms.Count - 1; len > i; len--)
                    {
                        daxiao *= _dataMap[len].Count;
                    }
                    nIndex += _dataMap[i].IndexOf(numberItem[i]) * daxiao;
                }

                if (CheckInnerData(numberItem) && !indexDic.Contains(nIndex))
                {
                    indexDic.Add(nIndex);
                    list.Add(numberItem);
                }
            }
            List<int> skipList = null;
            // The filler counter starts at every norm's minimum and only exists when history left
            // the list short.
            if (list.Count < planParameter.DMSMCount)
            {
                //补足余度

                skipList = new List<int>();
                //生成在集合中的数字集合
                for (int i = 0; i < Norms.Count; i++)
                {
                    skipList.Add((int)Norms[i].MinValue);
                }
            }
            while (list.Count < planParameter.DMSMCount)
            {
                var numberItem = new int[Norms.Count];
                //把在集合中的数值转换成Index
                int nIndex = 0;
                // Filler tuples are encoded exactly like history tuples, so a combination already
                // taken from a draw is not added twice.
                for (var i = 0; i < Norms.Count; i++)
                {
                    numberItem[i] = skipList[i];
                    int daxiao = 1;
                    for (int len = Norms.Count - 1; len > i; len--)
                    {
                        daxiao *= _dataMap[len].Count;
                    }
                    nIndex += _dataMap[i].IndexOf(numberItem[i]) * daxiao;
                }

                if (CheckInnerData(numberItem) && !indexDic.Contains(nIndex))
                {
                    indexDic.Add(nIndex);
                    list.Add(numberItem);
                }
                bool flag = true;
                // Advances the counter like an odometer, incrementing the last norm and carrying
                // leftward on overflow, so (0, 9) becomes (1, 0). flag ends false only when every
                // position wrapped back to its minimum.
                for (int i = Norms.Count - 1; i >= 0; i--)
                {
                    if (skipList[i] < Norms[i].MaxValue)
                    {
                        skipList[i]++;
                        flag = true;
                        break;
                    }
                    else
                    {
                        skipList[i] = (int)Norms[i].MinValue;
                        flag = false;
                    }
                }
                // A full wrap with slots still empty means every combination has been tried, so
                // DMSMCount exceeds what the rules allow and the method throws.
                if (flag == false && list.Count < planParameter.DMSMCount)
                {
                    throw new Exception("扩展大底计划异常！");
                }
            }
            DMSMObject result = new DMSMObject();
            // The tuples are sorted by their comma-joined text, zero-padded to the widest maximum,
            // so the text order agrees with the numeric order.
            result.ValueList = new List<string>();
            //按照实际产生的数字排序
            list = IEnumeratorExtensions.OrderBy<int[], string>(list, x =>
                x.ToSplitNumberString(((int)Norms.Max(y => y.MaxValue)).ToString().Length, ","), null);
            List<string> textArrays = new List<string>(list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                textArrays.Add("");
            }
            // len1 is the digit count of the largest MaxValue. Numbers wider than one digit are
            // zero-padded, so 7 is rendered as "07" when len1 is 2.
            int len1 = ((int)Norms.Max(x => x.MaxValue)).ToString().Length;
            if (len1 == 1)
            {
                string text;
                for (int j = 0; j < Norms.Count; j++)
                {
                    var dic = Norms[j].Map;
                    // Each tuple's text is built by appending one norm's value at a time, with Map
                    // entries overriding the number. ValueList is filled column by column, holding
                    // every tuple's first value before any tuple's second value.
                    for (int i = 0; i < list.Count; i++)
                    {
                        text = list[i][j].ToString();
                        if (dic != null)
                        {
                            dic.TryGetValue((float)list[i][j], out text);
                        }
                        textArrays[i] += text;
                        result.ValueList.Add(text);
                    }
                }
                result.ActualValue = list;
                result.PresentString = textArrays.ToSplitString(" ");
                result.QunFaString = result.PresentString;
            }
            else
            {
                string strLen = "D" + len1;
                string text;
                for (int j = 0; j < Norms.Count; j++)
                {
                    var dic = Norms[j].Map;
                    for (int i = 0; i < list.Count; i++)
                    {
                        text = list[i][j].ToString(strLen);
                        if (dic != null)
                        {
                            dic.TryGetValue((float)list[i][j], out text);
                        }
                        textArrays[i] += text;
                        result.ValueList.Add(text);
                    }
                }
                result.ActualValue = list;
                result.PresentString = textArrays.ToSplitString(" ");
                result.QunFaString = result.PresentString;
            }
            return result;
        }

        /// <summary>
        /// Reverses the mixed-radix encoding. With two 0 to 9 norms, 37 becomes 37 / 10 = 3 and
        /// then remainder 7, giving _dataMap values (3, 7), which are then checked like any tuple.
        /// </summary>
        private bool CheckInnerData(int nIndex)
        {
            int index = nIndex;
            var numberItem = new int[this.Norms.Count];
            for (int i = 0; i < this.Norms.Count; i++)
            {
                int daxiao = 1;
                for (int len = this.Norms.Count - 1; len > i; len--)
                {
                    daxiao *= this._dataMap[len].Count;
                }
                numberItem[i] = this._dataMap[i][index / daxiao];
                index %= daxiao;
            }
            return CheckInnerData(numberItem);
        }

        private bool CheckInnerData(int[] numberItem)
        {
            // The checks are exclusive: IsAscending takes precedence over IsDiff, and FN is
            // checked only when neither flag is set.
            if (IsAscending)
            {
                //检查是否严格递增
                for (int i = 0; i < numberItem.Length; i++)
                {
                    // Requires strictly increasing values, so (1, 3, 5) passes while (1, 1, 2)
                    // fails.
                    if (i == 0) continue;
                    if (numberItem[i] <= numberItem[i - 1]) return false;
                }
                return true;
            }
            else if (IsDiff)
            {
                //需要不同数字
                List<int> list = new List<int>();
                // Rejects a tuple as soon as any value repeats anywhere in it, in any position.
                for (int i = 0; i < numberItem.Length; i++)
                {
                    var value = numberItem[i];
                    if (list.Contains(value)) return false;
                    list.Add(value);
                }
                return true;
            }
            else
            {
                for (var i = 0; i < numberItem.Length; i++)
                {
                    // Rejects a tuple whose value for a norm appears in that norm's FN.
                    if (Norms[i].FN.Contains(numberItem[i])) return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Scores int.MaxValue or 0. A DSType of DM scores a hit when the draw's tuple equals one
        /// of the stored tuples, and any other DSType scores a hit when no stored tuple matches.
        /// </summary>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            var numberItem = GetNormValue(data);
            ObjectResult result = new ObjectResult(0);
            var list = dmsm.ActualValue as List<int[]>;
            int count = 0;
            foreach (int[] points in list)
            {
                // The scan stops at the first exact match, since one match is enough to decide.
                if (count == 1) break;
                int flag = 1;
                for (int i = 0; i < points.Length; i++)
                {
                    if (points[i] != numberItem[i])
                    {
                        flag = -1;
                        break;
                    }
                }
                if (flag == 1)
                    count = 1;
            }
            if (DSType == DMSMType.DM)
            {
                result.Result = count == 1 ? int.MaxValue : 0;
            }
            else
            {
                result.Result = count == 1 ? 0 : int.MaxValue;
            }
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

        public string GetGroupExpression(DMSMObject dmsm)
        {
            var plans = dmsm.ActualValue as List<int[]>;
            StringBuilder sb = new StringBuilder();
            // Each tuple becomes a 并 of 等于 terms, one per norm. Several tuples are joined under 或,
            // while a single tuple is emitted without the 或 wrapper.
            if (plans.Count > 1)
            {
                sb.Append("或(");
            }
            for (int j = 0; j < plans.Count; j++)
            {
                sb.Append("并(");
                for (int i = 0; i < Norms.Count; i++)
                {
                    sb.Append("等于(").Append(Norms[i].Name).Append(",").Append(plans[j][i]).Append("),");
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(")");
                sb.Append(",");
            }
            // Removes the comma left after the last tuple.
            sb.Remove(sb.Length - 1, 1);
            if (plans.Count > 1)
            {
                sb.Append(")");
            }
            // For SM the whole expression is negated with 不, which matches the inverted scoring in
            // CheckDMSMCorrection.
            if (DSType == DMSMType.SM)
            {
                sb.Insert(0, "不(");
                sb.Append(")");
            }
            return sb.ToString();
        }

        private void Init()
        {
            lock (_initLock)
            {
                // A second check inside the lock lets a thread that waited find the work already
                // done and return.
                if (_functions != null) return;
                DataVariable[] dataVaribles = null;
                NumberFunction[] functions = null;

                dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
                var cache = new Dictionary<string, NumberFunction>();
                functions = new NumberFunction[Norms.Count];
                for (var i = 0; i < Norms.Count; i++)
                {
                    // All functions share one variable array and one cache, so one binding of a
                    // draw feeds every norm's expression.
                    functions[i] = NumberFunction.CreateFunction(CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norms[i]),
                        dataVaribles, null, cache);
                }
                //初始化一个映射
                _dataMap = new List<List<int>>(Norms.Count);
                for (var i = 0; i < Norms.Count; i++)
                {
                    List<int> item = new List<int>((int)Norms[i].MaxValue - (int)Norms[i].MinValue + 1);
                    for (int j = (int)Norms[i].MinValue; j <= (int)Norms[i].MaxValue; j++)
                    {
                        item.Add(j);
                    }
                    _dataMap.Add(item);
                }
                // Results are built in locals, and _functions is published last after a memory
                // barrier. Any thread that sees _functions as non-null in GetNormValue also sees
                // the finished _dataVaribles and _dataMap.
                _dataVaribles = dataVaribles;
                Thread.MemoryBarrier();
                _functions = functions;
            }
        }

        /// <summary>
        /// Returns one truncated int per norm, in Norms order, for the given draw.
        /// </summary>
        private int[] GetNormValue(LotteryData data)
        {
            if (_functions == null)
            {
                Init();
            }
            // Variables are bound by position from data.Data, so the draw needs at least as many
            // entries as there are variables.
            for (int i = 0; i < _dataVaribles.Length; i++)
            {
                _dataVaribles[i].Data = data.Data[i];
            }
            int[] numberItem = new int[Norms.Count];
            for (var i = 0; i < _functions.Length; i++)
            {
                var result = _functions[i].GetData();
                // A NaN result is replaced by that norm's minimum, so the tuple always holds a
                // usable value.
                if (float.IsNaN(result))
                {
                    result = Norms[i].MinValue;
                }
                numberItem[i] = (int)result;
            }
            // Every function is reset only after all of them have been evaluated. Unbinding the
            // variables afterwards releases the draw.
            foreach (var item in _functions)
            {
                item.ResetData();
            }
            foreach (var item in _dataVaribles)
            {
                item.Data = null;
            }
            return numberItem;
        }
    }
}
