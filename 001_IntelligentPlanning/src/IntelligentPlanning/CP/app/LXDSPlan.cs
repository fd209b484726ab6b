/*
 * Implements a plan over an ordered list of norms. For each of the first Count norms, GetDMSM
 * picks DMSMCount distinct candidate values within that norm's range. CheckDMSMCorrection scores a
 * draw by sliding those per-norm lists across consecutive norm values. GetGroupExpression renders
 * the same lists as a nested 或/并/在 expression. Norm values come from NumberFunction objects
 * compiled once, on first use, from each norm's expression; the draw's numbers are fed to them
 * through a shared DataVariable array. Count and DSType are set only by LoadXml, so LoadXml must
 * run before the other members give meaningful results. Only the DM type is scored or rendered; SM
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Threading;
using IntelligentPlanning.DataEngine;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 连续定杀计划
    /// </summary>
    public class LXDSPlan : NotifyPropertyChangedBase, IDataPlan
    {
        /// <summary>
        /// 计划属性名
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 计划所属的组名
        /// </summary>
        public const string DEFAULT_GROUPNAME = "连续定杀系列";
        public string Group { get; private set; }
        public string Description { get; set; }

        private List<PlanParameter> _parameters = new List<PlanParameter>();
        public List<PlanParameter> Parameters { get { return _parameters; } }
        /// <summary>
        /// Changing this raises CurParameterCopy only when a different instance is assigned.
        /// Reassigning the same object does not notify.
        /// </summary>
        private PlanParameter _curParameterCopy;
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

        public List<LotteryDataNorm> Norms { get; private set; }
        public bool IsCustomPlan { get { return false; } }
        public DMSMType DSType { get; private set; }
        public bool CanScreenDataDuring { get { return false; } }

        /// <summary>
        /// Not read by this class, and CanScreenDataDuring reports false.
        /// </summary>
        public List<int> DataDuring { get; set; }

        private readonly Object _initLock = new Object();
        /// <summary>
        /// Shared input slots for the compiled functions. GetNormValue fills them before evaluating
        /// and clears them afterwards.
        /// </summary>
        private DataVariable[] _dataVaribles;
        private NumberFunction[] _functions;
        public Dictionary<int, string> SourceDataDuring { get; private set; }

        /// <summary>数字模式的最大杀码个数</summary>
        public int MaxDMSMCount { get; private set; }
        /// <summary>数字模式的最小杀码个数</summary>
        public int MinDMSMCount { get; private set; }
        public int DefaultDSCount { get; private set; }
        public int DefaultCycle { get; private set; }
        public int Index { get; set; }
        public int Count { get; private set; }

        /// <summary>
        /// MaxDMSMCount is the narrowest span among the norms. For ranges 0–9 and 1–6 it is min(9,
        /// 5) = 5. With no norms it stays int.MaxValue.
        /// </summary>
        public LXDSPlan(IEnumerable<LotteryDataNorm> norms)
        {
            this.Norms = new List<LotteryDataNorm>(norms);
            int max = int.MaxValue;
            foreach (LotteryDataNorm item in norms)
            {
                max = Math.Min(max, (int)item.MaxValue - (int)item.MinValue);
            }
            this.MaxDMSMCount = max;
            this.MinDMSMCount = 1;
        }
        /// <summary>
        /// A null config leaves every property at its default. In particular Count stays 0, so
        /// GetDMSM would return no lists.
        /// </summary>
        public void LoadXml(XElement config)
        {
            if (config == null)
            {
                return;
            }
            XAttribute attr = config.Attribute("DSType");
            if (attr != null)
            {
                // The numeric attribute value is cast directly to DMSMType.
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
                // With MaxDMSMCount 9 the default is min(10, 10/3+1) = 4. A span of 32 gives
                // min(10, 12) = 10.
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
            attr = config.Attribute("Index");
            if (attr != null)
            {
                this.Index = Convert.ToInt32(attr.Value);
            }
            else
            {
                // A missing Index becomes int.MaxValue.
                this.Index = int.MaxValue;
            }

            attr = config.Attribute("Count");
            if (attr != null)
            {
                Count = Convert.ToInt32(attr.Value);
            }
            else
            {
                // By default one norm fewer than the list holds is used. That leaves two window
                // offsets for CheckDMSMCorrection and GetGroupExpression.
                Count = Norms.Count - 1;
            }
        }
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Produces one candidate list per norm for indices 0..Count-1. A null planParameter falls
        /// back to CurParameterCopy, which must then be set.
        /// </summary>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            if (planParameter == null)
            {
                planParameter = CurParameterCopy;
            }
            // The norm values are evaluated once per call and passed to GetNextValue as seeds.
            // Every pick for a norm uses the same seed.
            int[] normValue = GetNormValue(data);
            int modulusCount = planParameter.Modulus.Length;
            List<List<int>> ds = new List<List<int>>(Count);
            //开始取DMSMCount个 胆码/杀对象;
            for (int i = 0; i < Count; i++)
            {
                List<int> innerList = new List<int>(planParameter.DMSMCount);
                for (int j = 0; j < planParameter.DMSMCount; j++)
                {
                    // Negative norm values are turned positive before they are passed on.
                    normValue[i] = Math.Abs(normValue[i]);
                    int z = planParameter.GetNextValue(i, normValue[i], data.Term, (int)Norms[i].MinValue, (int)Norms[i].MaxValue);
                    int r = z;
                    int l = r - 1;
                    // Collision search. When the candidate is above MaxValue or already taken, the
                    // right cursor steps up and the left neighbour is tried first. For range 0–9
                    // with {5} taken and z=5, 4 is chosen. With {5,4} taken, 6 is chosen.
                    while (r > Norms[i].MaxValue || innerList.Contains(r))
                    {
                        r++;
                        if (l >= Norms[i].MinValue && !innerList.Contains(l))
                        {
                            z = l;
                            innerList.Add(z);
                            // Jumps past the right-side assignment, so the left value is added
                            // exactly once.
                            goto outter;
                        }
                        l--;
                        if (l < Norms[i].MinValue && r > Norms[i].MaxValue)
                        {
                            // Thrown when both cursors have left the norm's range, meaning no free
                            // value remains.
                            throw new Exception("获取胆码/杀码时出错：GetDMSM");
                        }
                    }
                    z = r;
                    innerList.Add(z);
                outter: { }
                }

                ds.Add(innerList);
            }

            DMSMObject dmsmObj = new DMSMObject();
            dmsmObj.ValueList = new List<string>();
            List<string> ls = new List<string>(ds.Count);
            for (int i = 0; i < ds.Count; i++)
            {
                // Digit width follows the norm's maximum. A maximum of 9 gives width 1 with no
                // separator. A maximum of 10 or more gives width 2, so 3 becomes "03" and values
                // are separated by spaces.
                int numLen = Norms[i].MaxValue.ToString().Length;
                ls.Add(ds[i].ToSplitNumberString(numLen, numLen > 1 ? " " : ""));
                dmsmObj.ValueList.AddRange(ds[i].Select(x => x.ToString().PadLeft(numLen, '0')));
            }
            dmsmObj.ActualValue = ds;
            // The display string joins the per-norm strings with the client's ZhiXuanSplit.
            // QunFaString uses the same separator trimmed of whitespace.
            dmsmObj.PresentString = ls.ToSplitString(CoreApp.Current.CurrentClient.ZhiXuanSplit);
            dmsmObj.QunFaString = ls.ToSplitString(CoreApp.Current.CurrentClient.ZhiXuanSplit.Trim());
            return dmsmObj;
        }
        /// <summary>
        /// Only DM plans are scored. The Result is int.MaxValue on a hit and 0 otherwise, and Data
        /// holds the draw formatted for display.
        /// </summary>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            var result = new ObjectResult(0, null, null);
            int[] normValue = GetNormValue(data);
            List<List<int>> curDSValue = dmsm.ActualValue as List<List<int>>;
            if (DSType == DMSMType.DM)
            {
                //按顺序移位比较数据
                int corrCount = 0;
                // Every starting offset at which the lists fit is tried. With 5 norm values and 4
                // lists, offsets 0 and 1 are checked. A window hits only if each list j contains
                // normValue[offset+j].
                for (int i = 0; i <= normValue.Length - curDSValue.Count; i++)
                {
                    int getNum = 1;//是否命中
                    for (int j = 0; j < curDSValue.Count; j++)
                    {
                        if (!curDSValue[j].Contains(normValue[i + j]))
                        {
                            getNum = 0;
                            break;
                        }
                    }
                    if (getNum == 1)
                    {
                        corrCount = 1;
                        break;
                    }
                }
                result.Result = (corrCount == 1) ? int.MaxValue : 0;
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
            else
            {
                throw new Exception("不支持连续计划类杀码");
            }
        }
        /// <summary>
        /// 得到计划运算方法
        /// </summary>
        /// <param name="dmsm">分别对每1级别进行判定</param>
        /// <returns></returns>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            List<List<int>> curDSValue = (dmsm.ActualValue as List<List<int>>);
            StringBuilder groupExpression = new StringBuilder();

            if (curDSValue.Count < Norms.Count)
            {
                groupExpression.Append("或(");
            }
            for (int n = 0; n <= Norms.Count - curDSValue.Count; n++)
            {
                groupExpression.Append("并(");
                for (int r = 0; r < curDSValue.Count; r++)
                {
                    if (DSType == DMSMType.SM)
                    {
                        throw new Exception("不支持连续计划类杀码");
                    }
                    //得到DM
                    groupExpression.Append("在(");
                    groupExpression.Append(Norms[n + r].Name);
                    groupExpression.Append(",");
                    groupExpression.Append(curDSValue[r].ToSplitString(","));
                    groupExpression.Append(")");
                    groupExpression.Append(",");
                }
                // Drops the comma after the last 在 term before the 并 group is closed.
                groupExpression.Remove(groupExpression.Length - 1, 1);
                groupExpression.Append(")");
                groupExpression.Append(",");
            }
            groupExpression.Remove(groupExpression.Length - 1, 1);//去掉最后一个逗号
            if (curDSValue.Count < Norms.Count)
            {
                groupExpression.Append(")");
            }
            return groupExpression.ToString();
        }

        /// <summary>
        /// Double-checked initialisation: GetNormValue tests _functions without the lock, and this
        /// re-tests it inside the lock, so the functions are compiled only once.
        /// </summary>
        private void Init()
        {
            lock (_initLock)
            {
                if (_functions != null)
                {
                    return;
                }

                DataVariable[] dataVariables = null;
                NumberFunction[] functions = null;
                dataVariables = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
                Dictionary<string, NumberFunction> funcCache = new Dictionary<string, NumberFunction>();
                functions = new NumberFunction[Norms.Count];
                for (int i = 0; i < Norms.Count; i++)
                {
                    // Every norm's function is compiled against the same dataVariables array and
                    // shares funcCache.
                    functions[i] = NumberFunction.CreateFunction(CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norms[i]), dataVariables, (Dictionary<string, string>)null, funcCache);
                }

                _dataVaribles = dataVariables;
                // The barrier keeps _dataVaribles visible before _functions becomes non-null. This
                // matters because the unlocked check in GetNormValue treats a non-null _functions
                // as "ready".
                Thread.MemoryBarrier();
                _functions = functions;
            }
        }

        /// <summary>
        /// Copies the draw's numbers into the shared variables by position and evaluates each norm.
        /// A NaN result becomes that norm's MinValue, and other results are truncated, so 3.7
        /// becomes 3. Function state and variable data are cleared afterwards.
        /// </summary>
        private int[] GetNormValue(LotteryData data)
        {
            if (_functions == null)
            {
                Init();
            }

            for (int i = 0; i < _dataVaribles.Length; i++)
            {
                // data.Data must hold at least as many entries as there are variables.
                _dataVaribles[i].Data = data.Data[i];
            }

            int[] ints = new int[Norms.Count];
            for (int i = 0; i < _functions.Length; i++)
            {
                float newValue = _functions[i].GetData();
                if (float.IsNaN(newValue))
                {
                    newValue = Norms[i].MinValue;
                }
                ints[i] = (int)newValue;
            }

            foreach (var item in _functions)
            {
                item.ResetData();
            }

            foreach (var item in _dataVaribles)
            {
                item.Data = null;
            }
            return ints;
        }
    }
}
