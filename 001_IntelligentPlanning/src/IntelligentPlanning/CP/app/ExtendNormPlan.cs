/*
 * Picks whole value combinations across all norms, instead of per-norm sets, from one draw and
 * scores draws by exact match. Each combination is treated as a mixed-radix index over _dataMap,
 * the per-norm lists of integer values that Init builds alongside the compiled norm functions.
 * GetDMSM maps the draw's norm values to an index, moves to the nearest free index that passes
 * CheckInnerData, and decodes it back. It stores the chosen combinations as a List<int[]> in the
 * DMSMObject, which CheckDMSMCorrection and GetGroupExpression read back. LoadXml's IsDiff and
 * IsAscending flags decide both MaxDMSMCount and which combinations CheckInnerData accepts.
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
    public class ExtendNormPlan : NotifyPropertyChangedBase, IDataPlan
    {
        /// <summary>
        /// 默认系列标记
        /// </summary>
        public const string DEFAULT_GROUPNAME = "直选大底系列";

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
                // The change notification is raised only when a different value is assigned.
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
        /// 指示是否有重复组合情况
        /// </summary>
        public bool IsDiff { 
            get;
            private set;
        }

        /// <summary>
        /// 指示是否有是升序排列
        /// </summary>
        public bool IsAscending { 
            get; 
            private set; 
        }

        #endregion

        /// <summary>
        /// Guards Init so that the functions, variables and _dataMap are built by only one thread.
        /// </summary>
        private readonly object _initLock = new object();

        /// <summary>
        /// 构造新的<see cref="ExtendNormPlan"/>实例
        /// </summary>
        /// <param name="norms"></param>
        public ExtendNormPlan(IEnumerable<LotteryDataNorm> norms)
        {
            // The norms are copied into the plan's own list, whose order fixes the digit order of
            // every combination index.
            this.Norms = new List<LotteryDataNorm>(norms);
            int maxValue = 1;
            foreach (var item in norms)
            {
                // _allZuhe is the product of all range sizes. For example, three norms over 0..9
                // give 10 × 10 × 10 = 1000 possible combinations, numbered 0..999.
                maxValue *= (int)((double)item.MaxValue - (double)item.MinValue + 1);
            }
            _allZuhe = maxValue;
            this.MinDMSMCount = 1;
        }

        /// <summary>
        /// Missing attributes leave Name, DSType and Description unchanged and give the other
        /// settings their defaults. Malformed numeric or boolean text makes Convert throw.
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
            this.DefaultDSCount = attr != null ? Convert.ToInt32(attr.Value) : Math.Min((MaxDMSMCount + 1) / 3 + 1, 10);

            attr = config.Attribute("DefaultCycle");
            this.DefaultCycle = attr != null ? Convert.ToInt32(attr.Value) : 3;

            attr = config.Attribute("Index");
            this.Index = attr != null ? Convert.ToInt32(attr.Value) : int.MaxValue;

            attr = config.Attribute("IsDiff");
            // Both flags default to false when the attribute is missing.
            IsDiff = attr != null && Convert.ToBoolean(attr.Value);

            attr = config.Attribute("IsAscending");
            IsAscending = attr != null && Convert.ToBoolean(attr.Value);

            attr = config.Attribute("MaxDMSMCount");
            // MaxDMSMCount is resolved in priority order: ascending plans must supply it, any
            // explicit attribute is used as given, and otherwise it is computed from the ranges
            // minus each norm's FN entries.
            if (IsAscending && attr == null)
            {
                throw new Exception("递增型的单选计划配置需要指定最大定码个数！");
            } else if (attr != null)
            {
                MaxDMSMCount = Convert.ToInt32(attr.Value);
            } else if (IsDiff)
            {
                // IsDiff example: three norms over 0..9 with empty FN give 10 × 9 × 8 = 720, so
                // MaxDMSMCount is 719. Each later position loses one more value.
                double result = 1;
                for (int i = 0; i < Norms.Count; i++)
                {
                    LotteryDataNorm dn = Norms[i];
                    result = result * ((double)dn.MaxValue - (double)dn.MinValue - dn.FN.Count + 1 - (double)i);
                }
                this.MaxDMSMCount = (int)result - 1;
            }
            else 
            {
                // Plain example: three norms over 0..9 with empty FN give 1000, so MaxDMSMCount is
                // 999.
                int result = 1;
                foreach (var item in Norms)
                {
                    result *= (int)((double)item.MaxValue - (double)item.MinValue - item.FN.Count + 1);
                }
                this.MaxDMSMCount = result - 1;
            }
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

            // Must run before _dataMap is used below, because this call triggers Init, which
            // builds _dataMap.
            int[] normValue = GetNormValue(data);

            int paramCount = planParameter.Modulus.Length;
            float allNum = _allZuhe;

            List<int[]> source = new List<int[]>(planParameter.DMSMCount);
            List<int> hasGetIndex = new List<int>();
            // Each pass produces one full combination. The pass number i is the index passed to
            // GetNextValue for every norm.
            for (int i = 0; i < planParameter.DMSMCount; i++)
            {
                int[] thiss = new int[Norms.Count];
                int tempIndex = 0;
                //计算胆码所在位置
                for (int j = 0; j < Norms.Count; j++)
                {
                    // The absolute value is stored back, so later passes also hand GetNextValue
                    // the non-negative output.
                    normValue[j] = Math.Abs(normValue[j]);
                    int zhi = planParameter.GetNextValue(i, normValue[j], data.Term, (int)this.Norms[j].MinValue, (int)this.Norms[j].MaxValue);
                    thiss[j] = zhi;

                    // Positional weight of norm j is the product of the sizes of all later norms.
                    // With three 0..9 norms, values (1, 2, 3) give 1×100 + 2×10 + 3 = 123.
                    int temp = 1;
                    for (int k = Norms.Count - 1; k > j ; k--)
                    {
                        temp *= _dataMap[k].Count;
                    }
                    tempIndex += _dataMap[j].IndexOf(thiss[j]) * temp;
                }
                bool getNum = false;
                int num = tempIndex;
                //根据设置情况来选码
                if (!CheckInnerData(thiss) || hasGetIndex.Contains(num))
                {
                    //如果输出的值已经重复,则可以考虑加或者减
                    int max = num;
                    int ming = max - 1;
                    // Upward candidates are rejected when they are at or beyond _allZuhe, already
                    // used, or refused by CheckInnerData. The range test comes first, so
                    // CheckInnerData never decodes an index past the last combination. Each step
                    // first advances max and then tries ming below, so the search grows outward
                    // from the original index.
                    while (((double)max >= allNum || hasGetIndex.Contains(max)) 
                        || !CheckInnerData(max)
                    )
                    {
                        max++;
                        if (ming >= 0 && !hasGetIndex.Contains(ming) && CheckInnerData(ming))
                        {
                            getNum = true;
                            num = ming;
                            break;
                        }

                        ming--;
                        if (ming < 0 && (double)max >= _allZuhe)
                        {
                            // Raised only when no acceptable unused index remains on either side.
                            throw new Exception("获取胆码/杀码时出错：GetDMSM");
                        }
                    }
                    // The loop ended on an acceptable max, which becomes the chosen index.
                    if (!getNum)
                    {
                        getNum = true;
                        num = max;
                    }
                }
                if (getNum)
                {
                    int tmpNum = num;
                    // Decodes the chosen index back into values. Dividing by each weight gives the
                    // position in _dataMap[j], and the remainder carries on to the next norm. For
                    // example, 123 becomes (1, 2, 3).
                    for (int j = 0; j < Norms.Count; j++)
                    {
                        int temp = 1;
                        for (int k = Norms.Count - 1; k > j; k--)
                        {
                            temp *= _dataMap[k].Count;
                        }
                        thiss[j] = _dataMap[j][tmpNum / temp];
                        tmpNum %= temp;
                    }
                }

                // Records the index, including unchanged picks, so later passes cannot select the
                // same combination.
                hasGetIndex.Add(num);

                source.Add(thiss);
            }
            DMSMObject obj = new DMSMObject();
            obj.ValueList = new List<string>();
            // Combinations are ordered by the string ToSplitNumberString builds from them, using
            // the digit count of the largest MaxValue as the width.
            List<int[]> temples = source.OrderBy(x => x.ToSplitNumberString(((int)Norms.Max(y => y.MaxValue)).ToString().Length, ",")).ToList<int[]>();
            List<string> largeSaver = new List<string>(temples.Count);
            for (int i = 0; i < temples.Count; i++)
            {
                largeSaver.Add("");
            }
            int maxMapLen = Norms.Max(x => x.MaxValue).ToString().Length;
            if (maxMapLen == 1)
            {
                // The outer loop runs over norms, so ValueList lists every combination's first
                // value, then every second value, and so on. Each largeSaver entry accumulates one
                // combination's values in norm order.
                for (int j = 0; j < Norms.Count; j++)
                {
                    Dictionary<float, string> colMap = Norms[j].Map;
                    for (int i = 0; i < temples.Count; i++)
                    {
                        string zhi = temples[i][j].ToString();
                        // When a norm has a Map, its entry replaces the number. TryGetValue
                        // assigns null to zhi when the value is not a key.
                        if (colMap != null)
                            colMap.TryGetValue(temples[i][j], out zhi);
                        largeSaver[i] += zhi;
                        obj.ValueList.Add(zhi);
                    }
                }
                obj.ActualValue = temples;
                obj.PresentString = largeSaver.ToSplitString(" ");
                obj.QunFaString = obj.PresentString;
            }
            else
            {
                // Numbers are zero-padded to the widest maximum. For example, a width of 2 gives
                // "D2", so 7 becomes "07".
                string sFormat = "D" + maxMapLen;
                for (int j = 0; j < Norms.Count; j++)
                {
                    Dictionary<float, string> colMap = Norms[j].Map;
                    for (int i = 0; i < temples.Count; i++)
                    {
                        string zhi = temples[i][j].ToString(sFormat);
                        if (colMap != null)
                            colMap.TryGetValue(temples[i][j], out zhi);//这样对应好数字和显示string之间的关系
                        largeSaver[i] += zhi;
                        obj.ValueList.Add(zhi);
                    }
                }
                obj.ActualValue = temples;
                obj.PresentString = largeSaver.ToSplitString(" ");
                obj.QunFaString = obj.PresentString;
            }
            return obj;
        }

        /// <summary>
        /// 获取某个号码结合是否有重复，递增或者后面包含号码是否在前面已经出现
        /// </summary>
        private bool CheckInnerData(int nIndex)
        {
            int temp = nIndex;
            int[] numberItem = new int[Norms.Count];
            for (int j = 0; j < Norms.Count; j++)
            {
                int tt = 1;
                for (int k = Norms.Count - 1; k > j; k--)
                {
                    tt *= _dataMap[k].Count;
                }
                numberItem[j] = _dataMap[j][temp / tt];
                temp %= tt;
            }
            return CheckInnerData(numberItem);
        }
        
        /// <summary>
        /// 获取某种号码结合是否有重复，递增或者后面包含号码是否在前面已经出现
        /// </summary>
        private bool CheckInnerData(int[] numberItem)
        {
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
            }else if (IsDiff) {
                List<int> numberItemOne = new List<int>();
                foreach (var item in numberItem)
                {
                    if (numberItemOne.Contains(item))
                    {
                        return false;
                    }
                    numberItemOne.Add(item);
                }
                return true;
            }

            for (int i = 0; i < numberItem.Length; i++)
            {
                if (Norms[i].FN.Contains(numberItem[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查开奖结果是否符合缩水
        /// </summary>
        /// <param name="data">开奖结果</param>
        /// <param name="dmsm">胆码/杀码对象</param>
        /// <returns>结果</returns>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            // Computing the norm values first also triggers Init on the first call.
            int[] normValue = GetNormValue(data);

            ObjectResult result = new ObjectResult(0, null, null);

            // Expects the List<int[]> stored by GetDMSM, with each array in Norms order.
            List<int[]> source = dmsm.ActualValue as List<int[]>;
            int yesNum = 0;
            // A draw matches when some stored combination equals its norm values at every
            // position. The scan stops at the first match.
            foreach (var item in source)
            {
                if (yesNum == 1)
                    break;
                int il = 1;
                for (int i = 0; i < item.Length; i++)
                {
                    if (item[i] != normValue[i])
                    {
                        il = -1;
                        break;
                    }
                }
                if (il == 1)
                    yesNum = 1;
            }
            // DM reports int.MaxValue on a match and 0 otherwise. SM reverses this, giving 0 on a
            // match and int.MaxValue otherwise.
            result.Result = DSType==DMSMType.SM?(yesNum==1?0:int.MaxValue): (yesNum==1?int.MaxValue:0);
            // Multi-character number formats render the drawn numbers padded to NumberStringLen
            // and separated by spaces. Otherwise the data is concatenated directly.
            result.Data = CoreApp.Current.CurrentLotteryInfo.NumberStringLen>1 ? data.Data.Select<DataVector,float>(x=>x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " "):data.Data.ToSplitString("");

            return result;
        }

        /// <summary>
        /// 获取该号码组合在分组下的表达式
        /// </summary>
        /// <param name="dmsm">定胆/杀码对象</param>
        /// <returns>分组表达式</returns>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            List<int[]> source = dmsm.ActualValue as List<int[]>;

            StringBuilder result = new StringBuilder();
            // Example with two combinations: 或(并(等于(A,1),等于(B,2)),并(等于(A,3),等于(B,4))). A single
            // combination omits the 或( wrapper, and SM wraps the whole expression in 不( ).
            if (source.Count > 1)
                result.Append("或(");
            for (int i = 0; i < source.Count; i++)
            {
                result.Append("并(");
                for (int j = 0; j < Norms.Count; j++)
                {
                    result.Append("等于(").Append(Norms[j].Name).Append(",").Append(source[i][j]).Append("),");
                }
                // Removes the comma after the last 等于 term of this combination. The removal after
                // the loop does the same for the last 并 group.
                result.Remove(result.Length - 1, 1);
                result.Append(")");

                result.Append(",");
            }
            result.Remove(result.Length - 1, 1);
            if (source.Count > 1)
                result.Append(")");
            if (this.DSType == DMSMType.SM)
            {
                result.Insert(0, "不(");
                result.Append(")");
            }
            return result.ToString();
        }

        private IntelligentPlanning.DataEngine.DataVariable[] _dataVaribles;

        private IntelligentPlanning.DataEngine.NumberFunction[] _functions;

        /// <summary>
        /// 数据MAP,保存每个Norm的全部取值
        /// </summary>
        private List<List<int>> _dataMap;

        /// <summary>
        /// 理论上所有组合的个数
        /// </summary>
        private int _allZuhe;

        /// <summary>
        /// Double-checked lazy initialisation under _initLock. _dataVaribles and _dataMap are
        /// assigned before the memory barrier and _functions after it, so a caller that sees
        /// non-null _functions outside the lock also sees the others.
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

                dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
                var normsDiction = new Dictionary<string, NumberFunction>();

                functions = new NumberFunction[Norms.Count];
                for (int i = 0; i < Norms.Count; i++)
                {
                    functions[i] = NumberFunction.CreateFunction(CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norms[i]), dataVaribles,null,normsDiction);
                }

                _dataMap = new List<List<int>>(Norms.Count);
                for (int i = 0; i < Norms.Count; i++)
                {
                    // For example, a norm over 0..9 gives the list 0,1,…,9, whose Count of 10 is
                    // its positional base in combination indexes.
                    List<int> nameSaver = new List<int>((int)Norms[i].MaxValue - (int)Norms[i].MinValue + 1);
                    for (int j = (int)Norms[i].MinValue; j <= (int)Norms[i].MaxValue; j++)
                    {
                        nameSaver.Add(j);
                    }
                    _dataMap.Add(nameSaver);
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
            if (this._functions == null)
            {
                Init();
            }
            // Binds the shared variables positionally to the draw's data, so data.Data needs at
            // least as many entries as there are variables.
            for (int i = 0; i < this._dataVaribles.Length; i++)
            {
                this._dataVaribles[i].Data = data.Data[i];
            }
            int[] normValues = new int[Norms.Count];
            for (int i = 0; i < this._functions.Length; i++)
            {
                float normValue = this._functions[i].GetData();
                // An undefined norm result is replaced by the norm's MinValue. The cast then
                // truncates toward zero, so 3.7 becomes 3.
                if (float.IsNaN(normValue))
                    normValue = Norms[i].MinValue;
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
