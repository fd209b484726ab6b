/*
 * Turns one lottery draw into a predicted value per norm and checks such predictions against later
 * draws. The constructor copies the norms, then LoadXml fills the plan's settings from a
 * configuration element. GetDMSM evaluates each norm's expression on a draw through GetNormValue,
 * asks the plan parameter for the next value, and keeps the results distinct. CheckDMSMCorrection
 * scores that prediction against a draw, and GetGroupExpression writes the same test as expression
 * text. The compiled norm functions and their input variables are built once, on first use, and
 * are reused by every later evaluation.
 */
using IntelligentPlanning.DataEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 精选计划类
    /// </summary>
    public class JXPlan : NotifyPropertyChangedBase, IDataPlan
    {
        public const string DEFAULT_GROUPNAME = "精选系列";
        private List<PlanParameter> _parameters = new List<PlanParameter>();

        public bool IsCustomPlan
        {
            get { return false; }
        }

        /// <summary>
        /// 当前方案是否可以继续进行数据过滤
        /// </summary>
        public bool CanScreenDataDuring
        {
            get { return false; }
        }
        /// <summary>
        /// 数据检测区域
        /// </summary>
        public List<int> DataDuring { get; set; }
        /// <summary>
        /// 数据检测源区域
        /// </summary>
        public Dictionary<int, string> SourceDataDuring { get; private set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 方案名称
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 所属方案类型
        /// </summary>
        public string Group { get; private set; }

        /// <summary>
        /// 方案描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 动态预测方案参数
        /// </summary>
        public List<PlanParameter> Parameters
        {
            get { return _parameters; }
        }

        private PlanParameter _curParameterCopy;
        /// <summary>
        /// 方案参数副本
        /// </summary>
        public PlanParameter CurParameterCopy
        {
            get { return _curParameterCopy; }
            set
            {
                if (_curParameterCopy == value)
                    return;
                _curParameterCopy = value;
                // The change is raised under the name "CurParameterCopy",
                // so bindings to this property's own name are notified.
                RaisePropertyChanged("CurParameterCopy");
            }
        }

        /// <summary>
        /// 预测模块包含的规律
        /// </summary>
        public List<LotteryDataNorm> Norms { get; private set; }
        
        /// <summary>
        /// 当前的预测模块
        /// </summary>
        public DMSMType DSType { get; private set; }

        /// <summary>
        /// 当前的预测模块最大的预测胆码个数
        /// </summary>
        public int MaxDMSMCount { get; private set; }

        /// <summary>
        /// 当前的预测模块最小的预测码个数
        /// </summary>
        public int MinDMSMCount { get; private set; }

        /// <summary>
        /// 当前的预测模块默认的预测码个数
        /// </summary>
        public int DefaultDSCount { get; private set; }

        /// <summary>
        /// 默认的周期
        /// </summary>
        public int DefaultCycle { get; private set; }

        /// <summary>
        /// 当前的预测模块判断个数标尺(未出现个数)
        /// </summary>
        public int StandardCount { get; private set; }

        /// <summary>
        /// Copies the norms into a new list, so later changes to the passed sequence don't reach
        /// the plan. Within this class only the constructor sets the two count limits, both to 1.
        /// </summary>
        public JXPlan(IEnumerable<LotteryDataNorm> norms)
        {
            Norms = new List<LotteryDataNorm>(norms);
            MaxDMSMCount = 1;
            MinDMSMCount = 1;
        }

        /// <summary>
        /// 从游戏的配置文件中加载方案相关数据
        /// </summary>
        /// <param name="config"></param>
        public void LoadXml(XElement config)
        {
            // A null element leaves every setting as it is. Otherwise each missing attribute falls
            // back to a default, and numeric attributes go through Convert.ToInt32, which throws
            // on text that is not an integer.
            if (config == null)
                return;
            var atr = config.Attribute("DSType");
            if (atr != null)
                DSType = (DMSMType) Convert.ToInt32(atr.Value);

            atr = config.Attribute("Name");
            if (atr != null)
                Name = atr.Value;

            atr = config.Attribute("Group");
            Group = atr != null ? atr.Value : DEFAULT_GROUPNAME;

            atr = config.Attribute("Description");
            if (atr != null)
                Description = atr.Value;

            atr = config.Attribute("DefaultDSCount");
            // Example: with MaxDMSMCount at 1, (1 + 1) / 3 + 1 is 0 + 1 in integer division, so
            // the default is 1. The cap of 10 changes the result only once MaxDMSMCount reaches
            // 29.
            DefaultDSCount = atr != null ? Convert.ToInt32(atr.Value) : Math.Min(10, (MaxDMSMCount + 1)/3 + 1);

            atr = config.Attribute("DefaultCycle");
            DefaultCycle = atr != null ? Convert.ToInt32(atr.Value) : 3;

            atr = config.Attribute("StandardCount");
            // An absent StandardCount equals the norm count, which selects the all-norms branch in
            // CheckDMSMCorrection and GetGroupExpression.
            StandardCount = atr != null ? Convert.ToInt32(atr.Value) : Norms.Count;

            atr = config.Attribute("Index");
            Index = atr != null ? Convert.ToInt32(atr.Value) : int.MaxValue;
        }

        public override string ToString()
        {
            return Name;
        }

        #region IDataPlan

        private DataVariable[] _dataVaribles;
        private NumberFunction[] _functions;
        private readonly object _initLock = new object();

        /// <summary>
        /// 根据数据生成胆码/杀码
        /// </summary>
        /// <param name="data">生成胆码杀码的参考数据</param>
        /// <param name="planParameter">参数预设值</param>
        /// <returns>返回结果是升序排序好的DMSMObject结果值列表</returns>
        public DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            // A null parameter falls back to CurParameterCopy, which must then be set, because its
            // Modulus and GetNextValue are used below.
            if (planParameter == null)
                planParameter = CurParameterCopy;

            //先实际的规划数字
            int[] nv = GetNormValue(data);

            int mod = planParameter.Modulus.Length;
            var list = new List<int>(Norms.Count);

            int t0 = 0;
            for (int i = 0; i < Norms.Count; i++)
            {
                // Negative norm values are stored back as their absolute value before they reach
                // GetNextValue.
                nv[i] = Math.Abs(nv[i]);
                int result = planParameter.GetNextValue(i, nv[i], data.Term, (int)Norms[i].MinValue, (int)Norms[i].MaxValue);
                // When the proposed value r is above MaxValue or already chosen for an earlier
                // norm, candidates are tried in the order r-1, r+1, r-2, r+2 and so on, lower
                // first at each distance. Lower candidates must be at least MinValue, and upper
                // ones at most MaxValue. Example in range 0..9: with 3 taken, r = 3 yields 2; with
                // 2 and 3 taken, r = 3 yields 4. The exception is thrown once both directions run
                // out of range.
                int result2 = result - 1;
                bool found = false;
                while ((result > Norms[i].MaxValue) || list.Contains(result))
                {
                    result++;
                    if (result2 >= Norms[i].MinValue && !list.Contains(result2))
                    {
                        t0 = result2;
                        found = true;
                        break;
                    }
                    result2--;
                    if (result2 < Norms[i].MinValue && result > Norms[i].MaxValue)
                        throw new Exception("获取胆码/杀码时出错：GetDMSM");
                }
                if (!found)
                    t0 = result;
                // The list ends with one value per norm in norm order, which CheckDMSMCorrection
                // and GetGroupExpression rely on when they index it by norm position.
                list.Add(t0);
            }

            // The digit width comes from the largest MaxValue, e.g. 33 gives width 2, so 5 shows
            // as 05. PresentString uses the client's split text as is; QunFaString uses it
            // trimmed.
            int numLen = Norms.Max(x => x.MaxValue).ToString().Length;
            return new DMSMObject { ActualValue = list, PresentString = list.ToSplitNumberString(numLen, CoreApp.Current.CurrentClient.ZhiXuanSplit), QunFaString = list.ToSplitNumberString(numLen, CoreApp.Current.CurrentClient.ZhiXuanSplit.Trim()), ValueList = list.Select(x => x.ToString().PadLeft(numLen, '0')).ToList() };
        }

        /// <summary>
        /// 判断预测数据是否执行修正（胆/杀->修正数据  码->个数）
        /// </summary>
        /// <param name="data">数据源</param>
        /// <param name="dmsm"></param>
        /// <returns></returns>
        public ObjectResult CheckDMSMCorrection(LotteryData data, DMSMObject dmsm)
        {
            var obj = new ObjectResult(0, null, null);

            int[] nma = GetNormValue(data);
            var list = dmsm.ActualValue as List<int>;

            // When StandardCount equals the norm count the result is all or nothing. It is
            // int.MaxValue when every position matches (DM) or when no position matches
            // (otherwise); anything else gives 0.
            if (StandardCount == Norms.Count)
            {
                if (DSType == DMSMType.DM)
                {
                    int temp = 1;
                    for (int i = 0; i < nma.Length; i++)
                    {
                        if (list[i] != nma[i])
                        {
                            temp = 0;
                            break;
                        }
                    }
                    obj.Result = (temp == 1) ? int.MaxValue : 0;
                }
                else
                {
                    int temp = 1;
                    for (int i = 0; i < nma.Length; i++)
                        if (list[i] == nma[i])
                        {
                            temp = 0;
                            break;
                        }
                    obj.Result = (temp == 1) ? int.MaxValue : 0;
                }
            }
            else
            {
                // Otherwise the result counts matching positions (DM) or differing ones, and keeps
                // that count only when it reaches StandardCount. With 5 norms, StandardCount 3 and
                // 4 matches under DM, Result is 4; 2 matches give 0.
                if (DSType == DMSMType.DM)
                {
                    int currentD = 0;
                    for (int i = 0; i < nma.Length; i++)
                        if (list[i] == nma[i])
                            currentD++;
                    obj.Result = (currentD >= StandardCount) ? currentD : 0;
                }
                else
                {
                    int currentD = 0;
                    for (int i = 0; i < nma.Length; i++)
                        if (list[i] != nma[i])
                            currentD++;
                    obj.Result = (currentD >= StandardCount) ? currentD : 0;
                }
            }

            // Numbers at most one character wide are joined without a separator. Wider ones are
            // each padded to NumberStringLen and joined with spaces.
            obj.Data = (CoreApp.Current.CurrentLotteryInfo.NumberStringLen <= 1) ? data.Data.ToSplitString("") : data.Data.Select(x => x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " ");
            return obj;
        }

        /// <summary>
        /// 获取组合条件表达式
        /// </summary>
        /// <param name="dmsm"></param>
        /// <returns></returns>
        public string GetGroupExpression(DMSMObject dmsm)
        {
            var list = dmsm.ActualValue as List<int>;

            var sb = new StringBuilder();
            // Each norm becomes 等于(name,value), prefixed with 不 for SM, and the trailing comma is
            // removed. For norms A and B with values 3 and 5 under DM this gives
            // 并(等于(A,3),等于(B,5)); a single norm gives just 等于(A,3).
            if (StandardCount == Norms.Count)
            {
                if (Norms.Count > 1) sb.Append("并(");
                for (int i = 0; i < list.Count; i++)
                {
                    if (DSType == DMSMType.SM)
                        sb.Append("不");
                    sb.Append("等于(");
                    sb.Append(Norms[i].Name);
                    sb.Append(",");
                    sb.Append(list[i]);
                    sb.Append(")");
                    sb.Append(",");
                }
                sb.Remove(sb.Length - 1, 1);
                if (Norms.Count > 1) sb.Append(")");
            }
            else
            {
                // The partial branch wraps the same terms as 大等于(相加(terms),StandardCount), e.g.
                // 大等于(相加(等于(A,3),等于(B,5)),1). It follows the same StandardCount split as
                // CheckDMSMCorrection.
                sb.Append("大等于(相加(");
                for (int i = 0; i < list.Count; i++)
                {
                    if (DSType == DMSMType.SM) sb.Append("不");
                    sb.Append("等于(");
                    sb.Append(Norms[i].Name);
                    sb.Append(",");
                    sb.Append(list[i]);
                    sb.Append(")");
                    sb.Append(",");
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append("),");
                sb.Append(StandardCount);
                sb.Append(")");
            }
            return sb.ToString();
        }

        #region 计算规律值

        /// <summary>
        /// Compiles one NumberFunction per norm from the norm manager's actual expression, sharing
        /// one set of input variables and one function cache across the norms. The lock and the
        /// null check make a second caller return without rebuilding.
        /// </summary>
        private void Init()
        {
            lock (_initLock)
            {
                if (_functions != null)
                {
                    return;
                }
                DataVariable[] dataVaribles = null;
                NumberFunction[] funcs = null;
                dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
                var funcCache = new Dictionary<string, NumberFunction>();
                funcs = new NumberFunction[Norms.Count];
                for (int i = 0; i < Norms.Count; i++)
                    funcs[i] = NumberFunction.CreateFunction(CoreApp.Current.CurrentClient.NormManager.GetActualExpression(Norms[i]), dataVaribles, null, funcCache);
                // _functions is assigned last because GetNormValue tests it without the lock. A
                // non-null _functions must therefore mean _dataVaribles is already set.
                _dataVaribles = dataVaribles;
                Thread.MemoryBarrier();//栅栏函数，防止指令乱序，造成未初始化成功对象
                _functions = funcs;
            }
        }

        private int[] GetNormValue(LotteryData data)
        {
            if (_functions == null)
                Init();
            // Each input variable is bound to the DataVector at the same index of the draw, so the
            // draw needs at least as many vectors as there are variables. Because these variables
            // and functions are instance state reused by the next call, they are reset and unbound
            // before returning.
            for (int i = 0; i < _dataVaribles.Length; i++)
                _dataVaribles[i].Data = data.Data[i];
            var norms = new int[Norms.Count];
            for (int i = 0; i < _functions.Length; i++)
            {
                float r = _functions[i].GetData();
                // A NaN result falls back to the norm's MinValue. Other results are truncated
                // toward zero by the int cast, e.g. 3.7 becomes 3.
                if (float.IsNaN(r))
                    r = Norms[i].MinValue;
                norms[i] = (int)r;
            }
            foreach (var func in _functions)
                func.ResetData();
            foreach (var dataVaribie in _dataVaribles)
                dataVaribie.Data = null;
            return norms;
        }
        #endregion

        #endregion

    }
}
