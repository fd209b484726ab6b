/*
 * Builds and maintains the lottery data norms, plans, custom plan builders and analysis reports
 * from two XML sources: a system configuration string and a user extension file. The constructor
 * parses both sources at once and builds play types, group indexes and norms. Plans and reports
 * are built lazily the first time they are requested. Each accepted user change updates both the
 * in-memory list and the ExtendNormConfig tree, writes the whole tree back to the file, and raises
 * the matching collection-changed event. Expressions are normalized into a space-padded token
 * form, so norm names can be found and inlined by whole-token string replacement. Expanded
 * expressions are then checked against the number positions a play type allows.
 */
using IntelligentPlanning.DataEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.ComponentModel;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// Most state lives in instance fields, but GroupIndex is static, so constructing another
    /// manager replaces the group ordering seen through every instance.
    /// </summary>
    public class CoreNormManager: NotifyPropertyChangedBase
    {
        /// <summary>
        /// The raw system configuration text. It is kept from the constructor and parsed once, in
        /// LoadNormConfig, into SysNormConfig.
        /// </summary>
        string _normXml;

        /// <summary>
        /// 客戶端用戶自定义指标方案配置文件的完全路径
        /// </summary>
        string _clientExtendNormXmlPath;
        /// <summary>
        /// 数据指标方案
        /// </summary>
        List<LotteryDataNorm> _allDataNorms;
        /// <summary>
        /// 计划方案
        /// </summary>
        List<IDataPlan> _allDataPlans;
        /// <summary>
        /// 分析方案
        /// </summary>
        List<LotteryReport> _allDataReports;
        /// <summary>
        /// 系统预置分析方案
        /// </summary>
        List<LotteryReport> _sysDataReports;
        /// <summary>
        /// 定制计划构造器
        /// </summary>
        List<CustomPlanBuilder> _allCustomPlanBuilders;
        /// <summary>
        /// 指标集合发生变化时事件
        /// </summary>
        public event EventHandler NormsCollectionChanged;
        /// <summary>
        /// 计划方案发生变化时事件
        /// </summary>
        public event EventHandler PlansCollectionChanged;
        /// <summary>
        /// 分析方案集合发生变化时事件
        /// </summary>
        public event EventHandler ReportsCollectionChanged;
        /// <summary>
        /// 系统指标方案配置数据
        /// </summary>
        public XElement SysNormConfig { get; private set; }
        /// <summary>
        /// 用户扩展指标方案配置数据
        /// </summary>
        public XElement ExtendNormConfig { get; private set; }
        /// <summary>
        /// 当前彩种玩法数组
        /// </summary>
        public LotteryPlayType[] PlayTypes { get; private set; }
        /// <summary>
        /// 指标组字典缓存，其中Key为指标组，Value为组排序位置
        /// </summary>
        public static Dictionary<string, int> GroupIndex { get; private set; }
        /// <summary>
        /// 初始化方案管理类实例
        /// </summary>
        /// <param name="normXml">系统预置指标方案的XML，包含指标和方案两部分。是方案管理的重要根本</param>
        /// <param name="clientExtendNormXmlPath">客戶用戶自定义指标方案配置文件的完全路径</param>
        public CoreNormManager(string normXml, string clientExtendNormXmlPath)
        {
            // Both fields must be assigned before LoadNormConfig runs, because it parses _normXml
            // and probes _clientExtendNormXmlPath for the user file.
            this._clientExtendNormXmlPath = clientExtendNormXmlPath;
            this._normXml = normXml;
            LoadNormConfig();
        }
        /// <summary>
        /// 获取全部数据指标 Key：Name，Value：Expression
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllNormMetaData()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so two norms sharing a
            // name would make this call fail rather than overwrite.
            Dictionary<string, string> metaData = new Dictionary<string, string>();
            foreach (LotteryDataNorm item in this._allDataNorms)
            {
                metaData.Add(item.Name, item.Expression);
            }
            return metaData;
        }
        /// <summary>
        /// 创建并返回一组当前彩票类型的基本变量的集合
        /// </summary>
        /// <returns></returns>
        public DataVariable[] NewBasicNormVariables()
        {
            // Creates one variable per number position of the current lottery, named as in
            // NumberInfos, each holding an empty DataVector. CheckNormCode passes these so a
            // compiled expression can resolve position names.
            DataVariable[] numberVariables = new DataVariable[CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count];
            for (int i = 0; i < numberVariables.Length; i++)
            {
                numberVariables[i] = new DataVariable(CoreApp.Current.CurrentLotteryInfo.NumberInfos[i].Name)
                {
                    Data = new DataVector()
                };
            }
            return numberVariables;
        }

        /// <summary>
        /// 根据当前彩种获取开奖号码集合
        /// </summary>
        /// <returns></returns>
        public List<string> GetVariableNames()
        {
            // Names are returned in NumberInfos order, so index i here matches position i used by
            // play types and InnerCheckExpForPlayType.
            return CoreApp.Current.CurrentLotteryInfo.NumberInfos.Select(x => x.Name).ToList();
        }

        /// <summary>
        /// 返回当前彩种指定名称的数据指标
        /// </summary>
        /// <param name="normName"></param>
        /// <returns></returns>
        public LotteryDataNorm GetNorm(string normName)
        {
            // Linear search that returns the first norm with an exactly equal name. Returns null
            // when nothing matches.
            foreach (LotteryDataNorm item in _allDataNorms)
            {
                if (item.Name == normName)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// 返回当前彩票可用的数据指标列表
        /// </summary>
        /// <returns></returns>
        public List<LotteryDataNorm> GetDataNormList()
        {
            // Returns a new list holding the same norm objects, so callers may add, remove or
            // reorder entries without touching the manager's sorted list.
            return new List<LotteryDataNorm>(this._allDataNorms);
        }
        /// <summary>
        /// 返回当前彩票可用的数据计划列表
        /// </summary>
        /// <returns></returns>
        public List<IDataPlan> GetDataPlanList()
        {
            // Plans are built lazily on first request. LoadNormPlans also fills
            // _allCustomPlanBuilders as a side effect.
            if (_allDataPlans == null)
            {
                LoadNormPlans();
            }
            // Returns a copy, so callers cannot change _allDataPlans directly. Changes must go
            // through SaveCustomPlan, DeleteCustomPlan or the norm methods.
            return _allDataPlans != null ? new List<IDataPlan>(_allDataPlans) : null;
        }
        /// <summary>
        /// 获取全部自定义计划构造器
        /// </summary>
        /// <returns></returns>
        public List<CustomPlanBuilder> GetAllCustomPlanBuilders()
        {
            // When the system XML has no Plans element, the builders stay null. Each call then
            // rebuilds the plan list through LoadNormPlans and returns null.
            if (_allCustomPlanBuilders == null)
            {
                LoadNormPlans();
            }
            return _allCustomPlanBuilders != null ? _allCustomPlanBuilders.ToList() : null;
        }
        /// <summary>
        /// 返回当前彩票可用的数据分析方案
        /// </summary>
        /// <returns></returns>
        public List<LotteryReport> GetDataReportList()
        {
            if (_allDataReports == null)
            {
                LoadDataReports();
            }
            // Sorting happens on every call, into a fresh list ordered by ReportComparer. The
            // stored list keeps load order, with new reports appended at the end.
            return _allDataReports != null ? new List<LotteryReport>(_allDataReports.OrderBy(x => x, ReportComparer.Default)) : null;
        }
        /// <summary>
        /// 重命名方案时，检测指定名称是否能被使用
        /// </summary>
        /// <param name="name">指定名称</param>
        /// <returns></returns>
        public ResultBase CheckReportName(string name)
        {
            // Result 1 means the name is free. -2 means a system report owns it, which is a hard
            // refusal. -3 means a user report owns it, and the caller may offer to overwrite.
            // Because system reports are checked first, a name in both lists yields -2. Both lists
            // are filled by LoadDataReports, so reports must have been loaded first.
            ResultBase result = new ResultBase();
            result.Result = 1;
            result.Remarks = "";
            if (_sysDataReports.FirstOrDefault(x => x.Name == name) != null)
            {
                result.Result = -2;
                result.Remarks = "此名称已被系统预置分析方案使用，请使用其他名称。";
                return result;
            }
            if (_allDataReports.FirstOrDefault(x => x.Name == name) != null)
            {
                result.Result = -3;
                result.Remarks = "此名称已被其他分析方案使用，需要覆盖原有的分析方案吗？";
                return result;
            }
            return result;
        }

        /// <summary>
        /// 保存分析方案
        /// </summary>
        /// <param name="report">需要保存的分析方案</param>
        public void SaveReport(LotteryReport report, bool raiseCollectionChanged = true)
        {
            // Locks on the instance, so concurrent saves of norms, reports and custom plans
            // through this object run one at a time.
            lock (this)
            {
                // A report whose name belongs to a system report is ignored silently: nothing is
                // stored, written or raised.
                if (_sysDataReports.FirstOrDefault(x => x.Name == report.Name) == null)
                {
                    // When a report with this name exists, the old object is dropped and the new
                    // one appended. Its XML element is replaced in place, so the file keeps its
                    // original order.
                    LotteryReport old = _allDataReports.FirstOrDefault(x => x.Name == report.Name);
                    if (old != null)
                    {
                        _allDataReports.Remove(old);
                        _allDataReports.Add(report);
                        ExtendNormConfig.Element("Reports").Elements("Report").First(y => y.Attribute("Name").Value == report.Name).ReplaceWith(report.ToXml());
                    }
                    else
                    {
                        _allDataReports.Add(report);
                        ExtendNormConfig.Element("Reports").Add(report.ToXml());
                    }
                    // Writes the whole extension tree each time, not just the changed report.
                    SaveExtendNormConfig();
                    // DeleteNorm passes false here while it saves several reports in a loop, then
                    // raises ReportsCollectionChanged once itself.
                    if (raiseCollectionChanged)
                    {
                        if (ReportsCollectionChanged != null)
                        {
                            ReportsCollectionChanged(this, new EventArgs());
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 删除分析方案
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public ObjectResult DeleteReport(string name)
        {
            // Result starts at 0. It is set to 1 only after both the list and the XML element have
            // been removed.
            ObjectResult result = new ObjectResult(0, null, null);
            // System reports are refused with Result 0, before either the list or the XML is
            // touched.
            if (_sysDataReports.FirstOrDefault(x => x.Name == name) != null)
            {
                result.Result = 0;
                result.Remarks = "系统预置分析方案不能删除！";
                result.Data = "";
                return result;
            }
            // Looks up the report by name, so the in-memory object and the XML element are matched
            // through the same Name value.
            LotteryReport report = _allDataReports.FirstOrDefault(x => x.Name == name);
            _allDataReports.Remove(report);
            ExtendNormConfig.Element("Reports").Elements("Report").First(y => y.Attribute("Name").Value == report.Name).Remove();
            result.Result = 1;
            result.Remarks = "分析方案删除成功。";
            result.Data = "";
            SaveExtendNormConfig();
            if (ReportsCollectionChanged != null)
            {
                ReportsCollectionChanged(this, new EventArgs());
            }
            return result;
        }
        /// <summary>
        /// 通过数据指标返回扩展后的最终表达式。指标配置的表达式中可能会错杂一些其他指标，必须将它们从左到右逐一替换成纯粹由基本指标构成的表达式
        /// </summary>
        /// <param name="norm">数据指标</param>
        /// <returns></returns>
        public string GetActualExpression(LotteryDataNorm norm)
        {
            // A norm with no expression expands to an empty string.
            if (norm.Expression == null)
            {
                return "";
            }
            if (norm.DependencyNormNames == null || norm.DependencyNormNames.Count == 0)
            {
                return GetStandardExp(norm.Expression);
            }

            // Each dependency is inlined recursively. For example, take expression "Sum(A,N1)"
            // with dependency A, where A is "Abs(N2)". Standardized, it becomes "Sum( A , N1 )",
            // and replacing " A " gives "Sum( Abs( N2 ) , N1 )". Only names padded by spaces,
            // which means arguments next to brackets or commas, are matched.
            string exp = GetStandardExp(norm.Expression);
            foreach (string dependencyNormName in norm.DependencyNormNames)
            {
                foreach (LotteryDataNorm itemNorm in this._allDataNorms)
                {
                    // Only the first norm with the dependency's name is used, then the inner loop
                    // stops.
                    if (itemNorm.Name == dependencyNormName)
                    {
                        exp = exp.Replace(" " + dependencyNormName + " ", " " + GetActualExpression(itemNorm) + " ");
                        break;
                    }
                }
            }
            return exp;
        }
        /// <summary>
        /// 通过表达式计算其最终实际表达式。
        /// </summary>
        /// <param name="sourceExp"></param>
        /// <returns></returns>
        public string GetActualExpression(string sourceExp)
        {
            // Unlike the norm overload, this one needs no dependency list. It tries every known
            // norm, in sorted list order, and inlines any name found as a whole space-padded
            // token.
            string exp = GetStandardExp(sourceExp);
            foreach (LotteryDataNorm currentNorm in this._allDataNorms)
            {
                if (exp.Contains(" " + currentNorm.Name + " "))
                {
                    exp = exp.Replace(" " + currentNorm.Name + " ", " " + GetActualExpression(currentNorm) + " ");
                }
            }
            return exp;
        }
        /// <summary>
        /// 检测指定指标使用某玩法时，是否引用了不能被使用的“基本指标”
        /// </summary>
        /// <param name="norm"></param>
        /// <param name="playType"></param>
        /// <returns></returns>
        public ResultBase CheckNormForPlayType(LotteryDataNorm norm, LotteryPlayType playType)
        {
            // Expands the norm fully first, so positions used through nested norms are also
            // checked against the play type.
            string exp = GetActualExpression(norm);
            return InnerCheckExpForPlayType(exp, playType);
        }
        /// <summary>
        /// 检测表达式在当前玩法下，是否使用了不能被使用的“基本指标”
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="playType"></param>
        /// <returns></returns>
        public ResultBase CheckExpForPlayType(string exp, LotteryPlayType playType) 
        {
            // The caller's expression is expanded before checking, so a norm name standing for
            // restricted positions is caught too.
            exp = GetActualExpression(exp);
            return InnerCheckExpForPlayType(exp, playType);
        }
        /// <summary>
        /// 检验指标代码是否可以执行
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public ObjectResult CheckNormCode(string code, string name = null)
        {
            // Result 0 means the code does not compile, or a system norm already owns the name. 1
            // means the code is valid, and Data lists the inlined norm names. 2 means the code is
            // valid but would replace a custom norm of the same name.
            ObjectResult result = new ObjectResult(0, null, null);

            string exp;

            try
            {
                // Normalizing first gives the space-padded tokens that the Contains and Replace
                // calls below rely on.
                exp = GetStandardExp(code);
                var dependencyNormName = new List<string>();
                foreach (var item in _allDataNorms)
                {
                    if (exp.Contains(" " + item.Name + " ") && CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count(x => x.Name == item.Name) == 0)//此子指标的结果在检测中也不是生成变量，需要通过创建表达式的方式来检测。这跟后台的业务是一样的
                    {
                        dependencyNormName.Add(item.Name);
                        exp = exp.Replace(" " + item.Name + " ", " " + GetActualExpression(item) + " ");
                    }
                }

                // Compiling against fresh position variables is the validity test. A
                // DataEngineException from parsing lands in the catch below, and the function
                // itself is not kept.
                NumberFunction nf = NumberFunction.CreateFunction(exp
                    , NewBasicNormVariables()
                    , null
                    , null);
                result.Result = 1;
                result.Data = dependencyNormName;
                // The name check runs only after the code compiles, so a syntax error is always
                // reported ahead of any name conflict.
                if (name != null)
                {
                    var norm = _allDataNorms.FirstOrDefault(x => x.Name == name);
                    if (norm != null)
                    {
                        // Norms loaded from the user file are all given this group in
                        // LoadNormConfig, so any other group marks a system norm that must not be
                        // replaced.
                        if (norm.Group != "自定义系列")
                        {
                            result.Result = 0;
                            result.Remarks = "系统指标不能替换";
                            result.Data = "软件的系统数据指标已使用此名称，不能被替换。";
                        }
                        else
                        {
                            result.Result = 2;
                            result.Remarks = "确认";
                            result.Data = "已存在使用此名称的自定义数据指标，确认要替换吗？";
                        }
                    }
                }
            }
            catch (DataEngineException ex)
            {
                // Data carries the engine's stack error text for display, and Remarks a fixed
                // message.
                result.Data = ex.GetStackErrorInfo();
                result.Result = 0;
                result.Remarks = "代码格式错误！";
            }
            return result;
        }
        /// <summary>
        /// 保存或更新用户自定义数据指标
        /// </summary>
        /// <param name="norm"></param>
        public void SaveNorm(LotteryDataNorm norm)
        {
            // Holds the instance lock for the whole update, so the norm list, plan list, reports
            // and XML change together.
            lock (this)
            {
                LotteryDataNorm sNorm = _allDataNorms.FirstOrDefault(x => x.Name == norm.Name);
                if (sNorm != null)
                {
                    if (sNorm.Group != "自定义系列")
                    {//檢測名稱時已經提示用戶是否替換
                        return;
                    }
                    // The old element is replaced in place in the XML. The new norm object is
                    // appended to the list and re-sorted below.
                    _allDataNorms.Remove(sNorm);
                    ExtendNormConfig.Element("Norms").Elements("Norm").First(y => y.Attribute("Name").Value == sNorm.Name).ReplaceWith(norm.ToXml());
                }
                else
                {
                    ExtendNormConfig.Element("Norms").Add(norm.ToXml());
                }
                _allDataNorms.Add(norm);
                //更新系数指标相关的计划
                if (_allDataPlans != null)
                {
                    // Runs only when plans are already loaded. Otherwise the next LoadNormPlans
                    // builds them from _allDataNorms, which by then holds the new norm.
                    _allDataPlans.RemoveAll(x => x is BasicNormPlan && (x as BasicNormPlan).Norm.Name == norm.Name);
                    AddBasicNormPlan(norm);
                }
                SaveExtendNormConfig();
                bool raiseReportsCollectionChanged = false;
                //更新分析方案
                if (_allDataReports != null)
                {
                    // Reports hold norm objects, so any entry with the saved name is repointed to
                    // the new object. This happens in memory only; report XML is not rewritten
                    // here.
                    foreach (LotteryReport report in _allDataReports)
                    {
                        for (int i = 0; i < report.Norms.Count; i++)
                        {
                            if (report.Norms[i].Norm.Name == norm.Name)
                            {
                                raiseReportsCollectionChanged = true;
                                report.Norms[i].Norm = norm;
                            }
                        }
                    }
                }
                // Re-sorts with NormComparer so the list keeps the order LoadNormConfig set up.
                // The list object is replaced, so earlier copies from GetDataNormList do not see
                // the change.
                _allDataNorms = _allDataNorms.OrderBy(x => x, NormComparer.Default).ToList();
                // Norm and plan events are always raised after a save. The report event is raised
                // only when some report was repointed.
                if (NormsCollectionChanged != null)
                {
                    NormsCollectionChanged(this, new EventArgs());
                }
                if (PlansCollectionChanged != null)
                {
                    PlansCollectionChanged(this, new EventArgs());
                }
                if (raiseReportsCollectionChanged && ReportsCollectionChanged != null)
                {
                    ReportsCollectionChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 删除数据指标
        /// </summary>
        /// <param name="norm"></param>
        /// <returns></returns>
        public ObjectResult DeleteNorm(LotteryDataNorm norm)
        {
            ObjectResult result = new ObjectResult(0, null, null);
            // The decision rests on the Group of the norm passed in, not on the stored one found
            // by name below.
            if (norm.Group != "自定义系列")
            {
                result.Result = 0;
                result.Remarks = "系统预置指标不能删除！";
                result.Data = "";
                return result;
            }

            // The stored norm is looked up by name, so deletion works even when the caller holds a
            // different object with the same name.
            LotteryDataNorm sNorm = _allDataNorms.FirstOrDefault(x => x.Name == norm.Name);
            _allDataNorms.Remove(sNorm);
            ExtendNormConfig.Element("Norms").Elements("Norm").First(y => y.Attribute("Name").Value == sNorm.Name).Remove();

            //删除相关系数计划和引用此指标的方案
            if (_allDataPlans != null)
            {
                // Only BasicNormPlan entries built from this norm are removed from loaded plans.
                _allDataPlans.RemoveAll(x => x is BasicNormPlan && (x as BasicNormPlan).Norm.Name == sNorm.Name);
            }
            int raiseReportsCollectionChanged = 0;
            if (_allDataReports != null)
            {
                // Iterates a snapshot of the report list. Each report that loses entries is
                // rewritten through SaveReport with events suppressed. SaveReport skips system
                // reports, so for those the removal stays in memory only.
                foreach (var report in _allDataReports.ToList())
                {
                    var temp = report.Norms;
                    if (temp.RemoveAll(x => x.Norm.Name == sNorm.Name) > 0)
                    {
                        raiseReportsCollectionChanged++;
                        SaveReport(report, false);
                    }
                }
            }

            result.Result = 1;
            result.Remarks = "指标删除成功。";
            result.Data = "";
            // Writes the file once more after the per-report saves, so the removed norm element is
            // persisted even when no report referenced it.
            SaveExtendNormConfig();
            if (NormsCollectionChanged != null)
            {
                NormsCollectionChanged(this, new EventArgs());
            }
            if (PlansCollectionChanged != null)
            {
                PlansCollectionChanged(this, new EventArgs());
            }
            if (raiseReportsCollectionChanged > 0 && ReportsCollectionChanged != null)
            {
                ReportsCollectionChanged(this, new EventArgs());
            }
            return result;
        }
        /// <summary>
        /// 保存定制计划
        /// </summary>
        /// <param name="name"></param>
        /// <param name="planType"></param>
        /// <param name="dsType"></param>
        /// <param name="datas"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        public ObjectResult SaveCustomPlan(string name, PlanType planType, DMSMType dsType, List<string> datas, string remark)
        {
            ObjectResult result = new ObjectResult(0, null, null);
            // The element is fully built before any state changes. Type holds the enum name,
            // DSType the integer value, and Group marks the plan as user-defined for the checks
            // below.
            var plan = new XElement("Plan", new XAttribute("Type", planType.ToString()), new XAttribute("Name", name), new XAttribute("DSType", (int)dsType), new XAttribute("Group", "自定义计划系列"));
            if (!string.IsNullOrWhiteSpace(remark))
            {
                plan.Add(new XAttribute("Description", remark));
            }
            // DS, DWDS and GS plans store each entry as a Norm child element. MC stores all
            // entries as one comma-joined KeyNumbers attribute. Any other type returns -2 with
            // nothing changed.
            switch (planType)
            {
                case PlanType.DSPlan://单式计划 //定位单式计划
                case PlanType.DWDSPlan:
                    plan.Add(datas.Select(x => new XElement("Norm", x)));
                    break;
                case PlanType.GSPlan://复式计划
                    plan.Add(datas.Select(x => new XElement("Norm", x)));
                    break;
                case PlanType.MCPlan:
                    plan.Add(new XAttribute("KeyNumbers", datas.ToSplitString(",")));
                    break;
                default:
                    result.Result = -2;
                    result.Remarks = "不支持的计划类型。";
                    return result;
            }
            lock (this)
            {
                // _allDataPlans is read directly, so plans must already be loaded, for example
                // through GetDataPlanList.
                IDataPlan sPlan = _allDataPlans.FirstOrDefault(x => x.Name == name);
                if (sPlan != null)
                {
                    // A name owned by a system plan is refused with -3, before the list or the XML
                    // changes.
                    if (sPlan.Group != "自定义计划系列")
                    {
                        result.Result = -3;
                        result.Remarks = "此计划名称已被系统预置计划占用，请另外设置名称。";
                        return result;
                    }
                    _allDataPlans.Remove(sPlan);

                    ExtendNormConfig.Element("Plans").Elements("Plan").First(y => y.Attribute("Name").Value == name).ReplaceWith(plan);
                    //不需要再额外检测众数复式方案是否需要替换：网络下载时，总是提醒，本地保存时只会有一份定制计划，保存最新的即可。
                }
                else
                {
                    ExtendNormConfig.Element("Plans").Add(plan);
                }
                // The same XML element that was stored is handed to the builder, so the in-memory
                // plan is parsed from exactly what gets saved.
                switch (planType)
                {
                    case PlanType.DSPlan:
                        AddDSPlan(plan);
                        break;
                    case PlanType.DWDSPlan:
                        AddDWDSPlan(plan);
                        break;
                    case PlanType.GSPlan:
                        AddGSPlan(plan);
                        break;
                    case PlanType.MCPlan:
                        AddMCPlan(plan);
                        break;
                }
                SaveExtendNormConfig();
                if (PlansCollectionChanged != null)
                {
                    PlansCollectionChanged(this, new EventArgs());
                }
                // On success Result keeps its initial 0. Only -2 and -3 mark refusals in this
                // method.
                return result;
            }
        }
        /// <summary>
        /// 删除定制计划
        /// </summary>
        /// <param name="dataPlan"></param>
        /// <returns></returns>
        public ObjectResult DeleteCustomPlan(IDataPlan dataPlan)
        {
            ObjectResult result = new ObjectResult(0, null, null);
            // Only plans in the custom plan group may be deleted. Others return -2 and leave
            // everything unchanged.
            if (dataPlan.Group != "自定义计划系列")
            {
                result.Result = -2;
                result.Remarks = "系统预置指标不能删除！";
                return result;
            }
            // Removes the plan from the list by object reference, but finds its XML element by
            // name.
            _allDataPlans.Remove(dataPlan);
            ExtendNormConfig.Element("Plans").Elements("Plan").First(y => y.Attribute("Name").Value == dataPlan.Name).Remove();
            SaveExtendNormConfig();
            if (PlansCollectionChanged != null)
            {
                PlansCollectionChanged(this, new EventArgs());
            }
            result.Remarks = "自定义计划删除成功。";
            return result;
        }
        /// <summary>
        /// 保存用户自定义方案配置文件
        /// </summary>
        private void SaveExtendNormConfig()
        {
            // Serializes the whole extension tree and writes it to the user path on every change.
            FileSystem.SaveSafeFileForString(ExtendNormConfig.ToString(), _clientExtendNormXmlPath);
        }
        /// <summary>
        /// 加载方案
        /// </summary>
        private void LoadNormConfig()
        {
            // Parsing happens first because every later step reads SysNormConfig. Invalid XML
            // throws here, during construction.
            SysNormConfig = XElement.Parse(_normXml);
            var playTypes = SysNormConfig.Element("PlayTypes").Elements().ToList();
            PlayTypes = new LotteryPlayType[playTypes.Count];
            for (int i = 0; i < playTypes.Count; i++)
            {
                XElement playType = playTypes[i];
                //处理方案玩法
                string name = playType.Attribute("Name").Value;
                // KeyNumbers is a comma list of position indexes, so "0,1,2" gives [0,1,2], and
                // empty entries are dropped, so "0,,2" gives [0,2]. Without the attribute every
                // position is allowed: a 5-number lottery gives [0,1,2,3,4].
                XAttribute attr = playType.Attribute("KeyNumbers");
                List<int> numbers;
                if (attr != null)
                {
                    numbers = new List<int>(attr.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x)));
                }
                else
                {
                    numbers = new List<int>(CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count);
                    for (int j = 0; j < CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count; j++)
                    {
                        numbers.Add(j);
                    }
                }
                bool combin = false;
                // BeCombination defaults to false when the attribute is absent.
                attr = playType.Attribute("BeCombination");
                if (attr != null)
                {
                    combin = Convert.ToBoolean(attr.Value);
                }
                PlayTypes[i] = new LotteryPlayType(name, numbers, combin);
            }
            //处理方案组计数
            GroupIndex = new Dictionary<string, int>();
            int groupIndex = 0;
            foreach (var group in SysNormConfig.Element("Groups").Elements("Group"))
            {
                GroupIndex.Add(group.Value, groupIndex++);
            }
            // The user file is read only if it exists. A missing Plans element is added because
            // LoadNormPlans and SaveCustomPlan expect it.
            if (System.IO.File.Exists(_clientExtendNormXmlPath))
            {
                ExtendNormConfig = _clientExtendNormXmlPath.ReadXElementWithSafe();
                if (ExtendNormConfig.Element("Plans") == null)
                {
                    ExtendNormConfig.Add(new XElement("Plans"));
                }
            }
            // With no user file, an empty skeleton is used: Norms with an empty Maps, Plans, and
            // Reports. The file is written only at the first save.
            if (ExtendNormConfig == null)
            {
                ExtendNormConfig = new XElement("NormConfig",
                    new XElement("Norms", new XElement("Maps")),
                    new XElement("Plans"),
                    new XElement("Reports"));
            }

            //----------------加载指标-------------------
            XElement syaNormsElement = SysNormConfig.Element("Norms");
            XElement userNormsElement = ExtendNormConfig.Element("Norms");
            // The system Maps element is copied, so merging user maps into it leaves SysNormConfig
            // untouched. System map names are registered before the merge, so they stay
            // distinguishable.
            XElement maps = new XElement(syaNormsElement.Element("Maps"));
            LotteryDataNorm.LoadSysMapNames(maps.Elements("Map").Select(x => x.Attribute("Name").Value));
            var userMaps = new XElement(userNormsElement.Element("Maps"));
            if (userMaps.Elements().Count() != 0)
            {
                maps.Add(userMaps.Elements());
            }
            LotteryDataNorm.LoadMaps(maps);

            // Capacity is the sum of system and user Norm element counts, so the list is allocated
            // once.
            _allDataNorms = new List<LotteryDataNorm>(syaNormsElement.Elements("Norm").Count() + userNormsElement.Elements("Norm").Count());
            foreach (XElement item in syaNormsElement.Elements("Norm"))
            {
                _allDataNorms.Add(new LotteryDataNorm(item));
            }
            foreach (XElement item in userNormsElement.Elements("Norm"))
            {
                // Every user norm is forced into the custom group whatever its XML says. This
                // group is what SaveNorm, DeleteNorm and CheckNormCode use to tell user norms from
                // system ones.
                _allDataNorms.Add(new LotteryDataNorm(item) { Group = "自定义系列" });
                
            }
            _allDataNorms = _allDataNorms.OrderBy(x => x, NormComparer.Default).ToList();
        }
        /// <summary>
        /// 将表达式转换为以空格分隔的标准格式
        /// </summary>
        /// <param name="sourceExp"></param>
        /// <returns></returns>
        private string GetStandardExp(string sourceExp)
        {
            // All spaces are stripped, then brackets and commas are padded. For example "Max( A, B
            // )" becomes "Max(A,B)" and then "Max( A , B )", and "f(g(x))" becomes "f( g( x ) )".
            // Operators get no padding, so names joined by operators are not separate tokens.
            return sourceExp
                .Replace(" ", "")
                .Replace("(", "( ")
                .Replace(")", " )")
                .Replace(",", " , ");
        }
        /// <summary>
        /// 檢測已經扩展成实际计算的标准表达式在指定玩法下能否运行
        /// </summary>
        /// <param name="standardExp">已扩展成实际计算的标准表达式</param>
        /// <param name="playType">玩法</param>
        private ResultBase InnerCheckExpForPlayType(string standardExp, LotteryPlayType playType)
        {
            ResultBase result = new ResultBase();
            result.Result = 1;
            result.Remarks = "";
            //指定了全部开奖号码
            if (playType.NumberIndexs.Count == CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count)
            {
                return result;
            }
            //检测除了开奖号码外的指标是否在当前玩法表达式中使用
            standardExp = " " + standardExp + " ";
            // Returns at the first disallowed position found. For example, with NumberIndexs
            // [0,1,2], an expression using position 3's name gives Result 0 with that name in
            // Remarks.
            for (int i = 0; i < CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count; i++)
            {
                if (!playType.NumberIndexs.Contains(i)
                    && standardExp.Contains(" " + CoreApp.Current.CurrentLotteryInfo.NumberInfos[i].Name + " "))
                {
                    result.Result = 0;
                    result.Remarks = CoreApp.Current.CurrentLotteryInfo.NumberInfos[i].Name;
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// 加载数据计划
        /// </summary>
        void LoadNormPlans()
        {
            // Capacity is twice the norm count, because AddBasicNormPlan can add two plans per
            // norm.
            this._allDataPlans = new List<IDataPlan>(this._allDataNorms.Count * 2);
            foreach (LotteryDataNorm item in this._allDataNorms)
            {
                // Basic plans for norms with EnablePlan come first, ahead of all configured plans,
                // in sorted norm order.
                if (item.EnablePlan)
                {
                    AddBasicNormPlan(item);
                }
            }
            // Without a system Plans element, only basic plans are built and the builders stay
            // null.
            XElement plansConfig = SysNormConfig.Element("Plans");
            if (plansConfig != null)
            {
                _allCustomPlanBuilders = new List<CustomPlanBuilder>();
                foreach (var item in plansConfig.Elements("CustomPlan"))
                {
                    this._allCustomPlanBuilders.Add(new CustomPlanBuilder(item));
                }
                // System plans are processed before user plans from the extension file, through
                // the same type switch.
                var planList = plansConfig.Elements("Plan").ToList();
                planList.AddRange(ExtendNormConfig.Element("Plans").Elements("Plan"));
                foreach (var item in planList)
                {
                    PlanType planType;
                    // Type values that do not parse, or that parse to a type with no case below,
                    // are skipped silently.
                    if (Enum.TryParse(item.Attribute("Type").Value, out planType))
                    {
                        switch (planType)
                        {
                            case PlanType.DSPlan:
                                AddDSPlan(item);
                                break;
                            case PlanType.DWDSPlan:
                                AddDWDSPlan(item);
                                break;
                            case PlanType.GSPlan:
                                AddGSPlan(item);
                                break;
                            case PlanType.ExtendNormPlan://辅助回填计划
                                AddExtendNormPlan(item);
                                break;
                            case PlanType.LXDSPlan://历史连续性单式计划
                                AddLXDSPlan(item);
                                break;
                            case PlanType.JXPlan://校验计划
                                AddJXPlan(item);
                                break;
                            case PlanType.MCPlan://众数复式计划
                                AddMCPlan(item);
                                break;
                            //扩展玩法计划
                            case PlanType.Extend_QHPlan:
                                AddExtend_QHPlan(item);
                                break;
                            case PlanType.Extend_LSHZPlan:
                                AddExtend_LSHZPlan(item);
                                break;
                            case PlanType.Extend_YLHZPlan:
                                AddExtend_YLHZPlan(item);
                                break;
                            case PlanType.Extend_SQZYPlan:
                                AddExtend_SQZYPlan(item);
                                break;
                            case PlanType.Extend_DXPlan:
                                AddExtend_DXPlan(item);
                                break;
                            case PlanType.Extend_HZRDDXPlan:
                                AddExtend_HZRDDXPlan(item);
                                break;
                            case PlanType.Extend_YLHZDSPlan:
                                AddExtend_YLHZDSPlan(item);
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        ///  加载分析方案
        /// </summary>
        void LoadDataReports()
        {
            // Both Reports elements must exist. The extension skeleton and most user files provide
            // one.
            XElement sysReportConfig = SysNormConfig.Element("Reports");
            XElement userReportConfig = ExtendNormConfig.Element("Reports");
            _allDataReports = new List<LotteryReport>(sysReportConfig.Elements("Report").Count() + userReportConfig.Elements("Report").Count());
            _sysDataReports = new List<LotteryReport>(sysReportConfig.Elements("Report").Count());
            foreach (XElement item in sysReportConfig.Elements("Report"))
            {
                LotteryReport report = new LotteryReport();
                XAttribute attribute = item.Attribute("Name");
                if (attribute != null)
                {
                    report.Name = attribute.Value;
                }
                // Index is read only for system reports. User reports keep the default index.
                attribute = item.Attribute("Index");
                if (attribute != null)
                {
                    report.Index = Convert.ToInt32(attribute.Value);
                }
                attribute = item.Attribute("ShowSourceData");
                if (attribute != null)
                {
                    report.ShowSourceData = Convert.ToBoolean(attribute.Value);
                }
                attribute = item.Attribute("ShowSourceDataFenBu");
                if (attribute != null)
                {
                    report.ShowSourceDataFenBu = Convert.ToBoolean(attribute.Value);
                }
                attribute = item.Attribute("ShowAllData");
                if (attribute != null)
                {
                    report.ShowAllData = Convert.ToBoolean(attribute.Value);
                }
                report.Norms = new List<ReportNorm>();
                foreach (XElement normXml in item.Elements("Norm"))
                {
                    ReportNorm n = new ReportNorm();
                    // A system report must name existing norms, because First throws
                    // InvalidOperationException when no norm matches.
                    n.Norm = _allDataNorms.First(x => x.Name == normXml.Value);
                    // ShowType defaults to 0 when the attribute is missing.
                    n.ShowType = normXml.Attribute("ShowType") == null ? 0 : Convert.ToInt32(normXml.Attribute("ShowType").Value);
                    report.Norms.Add(n);
                }
                // System reports go into both lists. Membership in _sysDataReports is what
                // protects them from renaming, saving and deletion.
                _sysDataReports.Add(report);
                _allDataReports.Add(report);
            }

            // User reports are read after system ones, so the unsorted list holds system reports
            // first.
            foreach (XElement item in userReportConfig.Elements("Report"))
            {
                LotteryReport report = new LotteryReport();
                XAttribute attribute = item.Attribute("Name");
                if (attribute != null)
                {
                    report.Name = attribute.Value;
                }
                attribute = item.Attribute("ShowSourceData");
                if (attribute != null)
                {
                    report.ShowSourceData = Convert.ToBoolean(attribute.Value);
                }
                attribute = item.Attribute("ShowSourceDataFenBu");
                if (attribute != null)
                {
                    report.ShowSourceDataFenBu = Convert.ToBoolean(attribute.Value);
                }
                attribute = item.Attribute("ShowAllData");
                if (attribute != null)
                {
                    report.ShowAllData = Convert.ToBoolean(attribute.Value);
                }
                report.Norms = new List<ReportNorm>();
                foreach (XElement normXml in item.Elements("Norm"))
                {
                    ReportNorm n = new ReportNorm();
                    LotteryDataNorm norm = _allDataNorms.FirstOrDefault(x => x.Name == normXml.Value);
                    if (norm != null)//精准计划，统计图有可能使用自定义指标，而此时报表无法找到这个指标，所以先忽略处理
                    {
                        n.Norm = norm;
                        n.ShowType = normXml.Attribute("ShowType") == null ? 0 : Convert.ToInt32(normXml.Attribute("ShowType").Value);
                        report.Norms.Add(n);
                    }
                }
                _allDataReports.Add(report);
            }
        }
        /// <summary>
        /// 创建数据计划-单式
        /// </summary>
        /// <param name="config"></param>
        void AddDSPlan(XElement config)
        {
            // Norm names are resolved in XML order, and First throws when a name is unknown.
            // LoadXml then reads the plan's own attributes from the same element.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            DSPlan p = new DSPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-定位单式
        /// </summary>
        /// <param name="config"></param>
        void AddDWDSPlan(XElement config)
        {
            // Same norm resolution as AddDSPlan, but builds a DWDSPlan.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            DWDSPlan p = new DWDSPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-复式
        /// </summary>
        /// <param name="config"></param>
        void AddGSPlan(XElement config)
        {
            // Resolves every listed Norm child, in order, before building the GSPlan.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            GSPlan p = new GSPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }

        /// <summary>
        /// 创建数据计划-辅助回填方案
        /// </summary>
        /// <param name="config"></param>
        void AddExtendNormPlan(XElement config)
        {
            // Each Norm child must name an existing norm, or First throws while building the
            // ExtendNormPlan.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            ExtendNormPlan p = new ExtendNormPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-历史连续性单式方案
        /// </summary>
        /// <param name="config"></param>
        void AddLXDSPlan(XElement config)
        {
            // Builds an LXDSPlan from the listed norms after resolving them by name.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            LXDSPlan p = new LXDSPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-校验计划
        /// </summary>
        /// <param name="config"></param>
        void AddJXPlan(XElement config)
        {
            // Builds a JXPlan from the listed norms after resolving them by name.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            JXPlan p = new JXPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 以指定指标构造系数计划
        /// </summary>
        /// <param name="norm"></param>
        void AddBasicNormPlan(LotteryDataNorm norm)
        {
            // The number of plans depends on the norm's value span. With MinValue 0 and MaxValue 9
            // the span is 9, which exceeds 3, so two plans are added: DM and SM with suffixed
            // names. With MaxValue 3 the span is 3, so only one DM plan is added, named after the
            // norm.
            if (norm.MaxValue - norm.MinValue > 3)
            {
                this._allDataPlans.Add(new BasicNormPlan(norm, DMSMType.DM, norm.Name + "定码"));
                this._allDataPlans.Add(new BasicNormPlan(norm, DMSMType.SM, norm.Name + "杀码"));
            }
            else
                this._allDataPlans.Add(new BasicNormPlan(norm, DMSMType.DM, norm.Name));
        }
        /// <summary>
        /// 创建数据计划-七区计划
        /// </summary>
        /// <param name="config"></param>
        void AddExtend_QHPlan(XElement config)
        {
            // Takes no norms, so all of its settings come from LoadXml.
            Extend_QHPlan p = new Extend_QHPlan();
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-众数复式计划
        /// </summary>
        /// <param name="config"></param>
        void AddMCPlan(XElement config)
        {
            // Takes no norms; MCPlan reads its settings, including the KeyNumbers written by
            // SaveCustomPlan, from the XML.
            MCPlan p = new MCPlan();
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-龙虎和值玩法
        /// </summary>
        /// <param name="config"></param>
        void AddExtend_LSHZPlan(XElement config)
        {
            // Every listed name is resolved, but only the first norm is passed to the plan. With
            // no Norm child, norms[0] throws ArgumentOutOfRangeException.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            Extend_LSHZPlan p = new Extend_LSHZPlan(norms[0]);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-三区振荡玩法
        /// </summary>
        /// <param name="config"></param>
        void AddExtend_SQZYPlan(XElement config)
        {
            // Uses only the first resolved norm, so the XML must list at least one Norm child.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            Extend_SQZYPlan p = new Extend_SQZYPlan(norms[0]);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-快乐8一肖一码玩法
        /// </summary>
        /// <param name="config"></param>
        void AddExtend_YLHZPlan(XElement config)
        {
            // Uses only the first resolved norm, so the XML must list at least one Norm child.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            Extend_YLHZPlan p = new Extend_YLHZPlan(norms[0]);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-快乐8一肖一码带单双玩法
        /// </summary>
        /// <param name="config"></param>
        void AddExtend_YLHZDSPlan(XElement config)
        {
            // Uses only the first resolved norm, so the XML must list at least one Norm child.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            Extend_YLHZDSPlan p = new Extend_YLHZDSPlan(norms[0]);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }

         /// <summary>
        /// 创建数据计划-大小单双
        /// </summary>
        /// <param name="config"></param>
        void AddExtend_DXPlan(XElement config)
        {
            // Passes the full resolved norm list, unlike the single-norm extended plans.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            Extend_DXPlan p = new Extend_DXPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
        /// <summary>
        /// 创建数据计划-和值尾大小质和
        /// </summary>
        /// <param name="config"></param>
        void AddExtend_HZRDDXPlan(XElement config)
        {
            // Passes the full resolved norm list to the plan, in the same order as the XML.
            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            foreach (string normName in config.Elements("Norm").Select(x => x.Value))
            {
                LotteryDataNorm n = _allDataNorms.First(x => x.Name == normName);
                norms.Add(n);
            }
            Extend_HZRDDXPlan p = new Extend_HZRDDXPlan(norms);
            p.LoadXml(config);
            this._allDataPlans.Add(p);
        }
    }
}
