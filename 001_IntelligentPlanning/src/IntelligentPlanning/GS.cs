/*
 * Runs one number-prediction plan over the draw history in a WinForms window. It shows each plan
 * cycle's hit or miss in a grid and expands the latest forecast into concrete number groups.
 * Assigning CurrentPlan triggers ApplyCurrentPlan, which loads the plan's XML config (a local
 * file, else a web copy), fills the formula combo box and hooks the control events. It then either
 * executes the plan or, when a default formula was just created, runs a timed background search
 * for a better modulus. ExecuteCurrentPlan calls the static ExecutePlan to split the draws into
 * DMSMResult cycles, computes the hit rate and saves the parameter; UpdateCurrentPlanView then
 * fills the grid and labels and passes the group expression to BeginGroup, whose engine callback
 * fills textBox1. The _isISearch flag defers plan runs while a search is open, and several values
 * are published through static fields on Public.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Text;
using IntelligentPlanning.CP.app;

namespace IntelligentPlanning
{
    /// <summary>
    /// Each instance drives one plan. Instances also touch process-wide state: the static Public
    /// fields (mygx, _currentPlayType, jh, ycz), the static _alertShowing and GSJH.planOuter, so
    /// two open windows can affect each other through them.
    /// </summary>
    public class GS : System.Windows.Forms.Form
    {
        private const string SETTING_NODE_NAME = "UserControl1";
        /// <summary>
        /// True between AttachEvents and DetachEvents. The AllowQunFa setter only persists while
        /// this is true, so values assigned during LoadPlanConfig (events detached) are not written
        /// straight back to disk.
        /// </summary>
        private bool _hasAttachEvents = false;
        /// <summary>
        /// MigratePlanDefaults compares the config's DefaultsVersion attribute with this number; a
        /// config below it gets its "默认" parameter reset once and is then stamped with this value.
        /// </summary>
        private const int PlanDefaultsVersion = 2;
        /// <summary>
        /// Created lazily by ShowSearchMask and reused afterwards; it covers the whole form while
        /// an automatic formula search runs.
        /// </summary>
        private System.Windows.Forms.Panel _searchMask;
        /// <summary>
        /// Set while a formula search (modal dialog or background worker) is in progress. While it
        /// is set, ExecuteCurrentPlan only records that new data arrived and the combo box handler
        /// ignores selection changes.
        /// </summary>
        private bool _isISearch = false;
        /// <summary>
        /// Set by ExecuteCurrentPlan when it is skipped during a search, so the end of the manual
        /// search knows it must run the plan once.
        /// </summary>
        private bool _needUpdateData = false;
        /// <summary>
        /// Draw history used whenever ExecuteCurrentPlan or GetPlanCorrection is called with a null
        /// source; seeded from DataManager in the constructor and replaced by any non-null source
        /// passed to ExecuteCurrentPlan.
        /// </summary>
        private System.Collections.Generic.List<IntelligentPlanning.CP.app.LotteryData> _dataSource = null;
        /// <summary>
        /// Root element of the plan's config: PlanParameter child elements plus the
        /// CurParameterCopy, AllowQunFa, DataDuring and DefaultsVersion attributes. Stays null
        /// until LoadPlanConfig runs, so UpdatePlanConfig does nothing before then.
        /// </summary>
        private System.Xml.Linq.XElement _dataPlanConfig = null;
        /// <summary>
        /// Local config file, &lt;working dir&gt;\PlanParameters\&lt;cName&gt;\&lt;plan
        /// name&gt;.xml; it is the only place UpdatePlanConfig saves to.
        /// </summary>
        private string _dataPlanConfigPath = "";
        /// <summary>
        /// Remote copy of the config; LoadPlanConfig reads it only when the local file does not
        /// exist.
        /// </summary>
        private string _dataPlanConfigWebPath = "";
        /// <summary>
        /// Output of the last successful ExecutePlan. Its last entry is the cycle still being
        /// forecast, which the view, the status line and _nextDMSM all read.
        /// </summary>
        private System.Collections.Generic.List<IntelligentPlanning.CP.app.DMSMResult> _DMSMResultList = null;
        /// <summary>
        /// Forecast of the open (last) cycle; UpdateCurrentPlanView turns it into the group
        /// expression via GetGroupExpression.
        /// </summary>
        private IntelligentPlanning.CP.app.DMSMObject _nextDMSM = null;
        /// <summary>
        /// Key for this window's entry in Public.mygx; UpdateCurrentPlanView removes older entries
        /// with the same title before adding a new one.
        /// </summary>
        public string title = "";
        /// <summary>
        /// Items bound to comboBox1, one per PlanParameter, with the parameter itself in Header. It
        /// must be kept in step with CurrentPlan.Parameters by the add, copy and delete handlers.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<IntelligentPlanning.CP.app.ListItemModel> _parameters = new System.Collections.ObjectModel.ObservableCollection<IntelligentPlanning.CP.app.ListItemModel>();
        private GSAll _planParamViewWindow = null;
        /// <summary>
        /// Built once, from the first group expression, when AutoPostionGroup is on; later
        /// refreshes reuse it, so changing formulas does not rebuild the selected positions.
        /// </summary>
        private IntelligentPlanning.CP.app.LotteryPlayType _currentPlayType = null;
        private bool _hideSuoShui = false;
        private IntelligentPlanning.CP.app.IDataPlan _currentPlan = null;
        /// <summary>
        /// Static, so across all instances at most one low-hit-rate warning box is open at a time.
        /// </summary>
        private static bool _alertShowing = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Assigning a different plan reloads its config and reruns it through ApplyCurrentPlan.
        /// Assigning the same reference again is ignored, so it cannot be used to force a reload.
        /// </summary>
        public IntelligentPlanning.CP.app.IDataPlan CurrentPlan
        {
            get { return _currentPlan; }
            set
            {
                if (_currentPlan == value)
                {
                    return;
                }

                _currentPlan = value;
                ApplyCurrentPlan();
            }
        }
        /// <summary>
        /// 计划码成功率
        /// </summary>
        public float PlanCorrection { get; private set; }
        /// <summary>
        /// 是否允许群发
        /// </summary>
        public bool AllowQunFa
        {
            get { return _allowQunFa; }
            // The value always changes in memory. It is written to the AllowQunFa attribute and
            // saved only while the control events are attached.
            set
            {
                _allowQunFa = value;
                if (_hasAttachEvents)
                {
                    UpdatePlanConfig(true, "AllowQunFa", value.ToString());
                }
            }
        }
        private bool _allowQunFa = true;

        /// <summary>
        /// 计划数据个数
        /// </summary>
        public int PlanDataCount
        {
            get { return _planDataCount; }
            // A real change arms the low-rate warning and reruns with resetDataCounting, so the
            // window restarts at the last N draws instead of the saved LatestStartTerm.
            set
            {
                if (_planDataCount == value)
                {
                    return;
                }
                _planDataCount = value;
                _alert = true;
                ExecuteCurrentPlan(resetDataCounting: true);
            }
        }
        /// <summary>
        /// Number of most recent draws whose cycles are listed; ExecutePlan also uses it to choose
        /// its starting draw.
        /// </summary>
        private int _planDataCount = 20;
        public bool AutoPostionGroup
        {
            get { return _autoPostionGroup; }
            // Toggling only refreshes the view. UpdateCurrentPlanView then either builds positions
            // from the expression or uses NormManager's first play type.
            set
            {
                if (_autoPostionGroup == value)
                {
                    return;
                }

                _autoPostionGroup = value;
                UpdateCurrentPlanView();
            }
        }
        private bool _autoPostionGroup = true;
        /// <summary>
        /// Armed by user changes (formula, counts, PlanDataCount). ExecuteCurrentPlan disarms it
        /// only when it actually warns, that is when the hit rate is 0.5 or lower, so it stays
        /// armed through good results.
        /// </summary>
        private bool _alert = false;
        public GSJH DataPlan;
        /// <summary>
        /// Obtained from AppLinker on the first BeginGroup and kept for the window's lifetime.
        /// </summary>
        private IntelligentPlanning.CP.core.GroupDataEngineBase _groupDataEngine = null;
        /// <summary>
        /// Groups from the most recent engine callback; OnExecGroupCompleted replaces it on every
        /// callback.
        /// </summary>
        private System.Collections.Generic.List<System.Collections.Generic.List<byte>> _groupNumbers = null;
        /// <summary>
        /// Shared with the group engine. BeginGroup clears it before building a new function and
        /// sets it just before ExecGroup; the completion callback clears it again.
        /// </summary>
        private IntelligentPlanning.CP.app.BasicDataObject<bool> _isRunning = new IntelligentPlanning.CP.app.BasicDataObject<bool>();
        /// <summary>
        /// 开奖号
        /// </summary>
        public string opencode;
        /// <summary>
        /// 期数
        /// </summary>
        public string qishu;
        /// <summary>
        /// 长期计划集合
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<IntelligentPlanning.CP.core.PlanResultView> planDataList = new System.Collections.ObjectModel.ObservableCollection<IntelligentPlanning.CP.core.PlanResultView>();
        /// <summary>
        /// 下一期计划期数
        /// </summary>
        public long PlanDataTerm { get; private set; }
        /// <summary>
        /// 当前计划结果是否准备完成
        /// </summary>
        public bool HasGroupCompleted { get; private set; }

        /// <summary>
        /// The GSJH instance is kept in DataPlan for the plan-outer window. No plan is applied
        /// here; that happens when CurrentPlan is set or RequestPlan is called.
        /// </summary>
        public GS(GSJH gsjh)
        {
            InitializeComponent();
            // This static setting disables the WinForms cross-thread access check for every
            // control in the process, not just this form.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            DataPlan = gsjh;
            _hideSuoShui = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.ExtendProperties.HideSouShui || (IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ServiceState <= 1 && IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ServiceState >= 0);
            // The combo box is bound before any plan exists, so it starts empty until
            // ApplyCurrentPlan fills _parameters.
            comboBox1.DataSource = _parameters;
            checkBox1.Checked = AllowQunFa;
            // Seeds _dataSource with the client's current draw list, so a later
            // ExecuteCurrentPlan(null) has data to run on.
            ShowLatestLotteryNumber();
        }

        /// <summary>
        /// Builds a one-line summary such as "【X】定5码 3期计划：" followed by opencode, for a DM plan
        /// named X with count 5 and cycle 3; any other DSType yields 杀. opencode is only filled by
        /// UpdateCurrentPlanView, so before the first view it is empty.
        /// </summary>
        public string GetDMSMForecastString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("【");
            sb.Append(CurrentPlan.Name);
            sb.Append("】");
            sb.Append(CurrentPlan.DSType == IntelligentPlanning.CP.app.DMSMType.DM ? "定" : "杀");
            sb.Append(CurrentPlan.CurParameterCopy.DMSMCount);
            sb.Append("码 ");
            sb.Append(CurrentPlan.CurParameterCopy.PlanCycle);
            sb.Append("期计划：");
            sb.Append(opencode);
            return sb.ToString();
        }

        /// <summary>
        /// Builds the long text form of the current forecast. It starts with the last grid row's
        /// TermDuration, so planDataList must already hold rows from UpdateCurrentPlanView. The
        /// cycle, plan name, 定/杀 count and "第&lt;qishu&gt;期" follow, then opencode in a
        /// lottery-specific layout chosen by Public.cName.
        /// </summary>
        public string GetDMSMForecastStringForm()
        {

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(planDataList[planDataList.Count - 1].TermDuration);
            sb.Append(CurrentPlan.CurParameterCopy.PlanCycle);
            sb.Append("期  ");
            sb.Append("[");
            sb.Append(CurrentPlan.Name);
            sb.Append("]  ");
            sb.Append(CurrentPlan.DSType == IntelligentPlanning.CP.app.DMSMType.DM ? "定" : "杀");
            sb.Append(CurrentPlan.CurParameterCopy.DMSMCount);
            sb.Append("码 ： ");
            sb.Append("第" + qishu + "期  ");
            // 直选大底 plans and the k3, 11x5, ssq, qlc, gxklsf and dlt lotteries put the bracketed
            // forecast on its own line.
            if (CurrentPlan.Name.Contains("直选大底") || IntelligentPlanning.CP.app.Public.cName.Contains("k3") || IntelligentPlanning.CP.app.Public.cName.Contains("11x5") || IntelligentPlanning.CP.app.Public.cName == "ssq" || IntelligentPlanning.CP.app.Public.cName == "qlc" || IntelligentPlanning.CP.app.Public.cName == "gxklsf" || IntelligentPlanning.CP.app.Public.cName == "dlt")
            {
                sb.Append("\r\n");
                sb.Append("【");
                sb.Append(opencode);
                sb.Append("】  ");
            }
            else if (IntelligentPlanning.CP.app.Public.cName == "bjpk10" || IntelligentPlanning.CP.app.Public.cName == "mlaft" || IntelligentPlanning.CP.app.Public.cName == "vr_sc" || IntelligentPlanning.CP.app.Public.cName == "vr_bjsc" || IntelligentPlanning.CP.app.Public.cName == "xxyft" 
            || IntelligentPlanning.CP.app.Public.cName == "azxy10" || IntelligentPlanning.CP.app.Public.cName == "hk6" || IntelligentPlanning.CP.app.Public.cName == "mahk62" || IntelligentPlanning.CP.app.Public.cName == "mahk6" || IntelligentPlanning.CP.app.Public.cName == "bcpk10" 
            || IntelligentPlanning.CP.app.Public.cName == "twpk10" || IntelligentPlanning.CP.app.Public.cName == "lfxyft" || IntelligentPlanning.CP.app.Public.cName == "jspk10" ||IntelligentPlanning.CP.app.Public.cName=="jsft" ||IntelligentPlanning.CP.app.Public.cName == "anlssc" || IntelligentPlanning.CP.app.Public.cName == "anl3fc" || IntelligentPlanning.CP.app.Public.cName == "ethbh1fpk10" || IntelligentPlanning.CP.app.Public.cName == "ethbh3fpk10" || IntelligentPlanning.CP.app.Public.cName == "ethbh5fpk10" || IntelligentPlanning.CP.app.Public.cName == "bscbh1fpk10" || IntelligentPlanning.CP.app.Public.cName == "bscbh3fpk10" || IntelligentPlanning.CP.app.Public.cName == "bscbh5fpk10" || IntelligentPlanning.CP.app.Public.cName == "tronbh1fpk10" || IntelligentPlanning.CP.app.Public.cName == "tronbh3fpk10" || IntelligentPlanning.CP.app.Public.cName == "tronbh5fpk10") {
                sb.Append("【");
                sb.Append(opencode);
                sb.Append("】  ");
            }
            else
            {
                // All other lotteries have the spaces removed: a forecast of "1 2 3" becomes
                // "【123】".
                sb.Append("【");
                sb.Append(opencode.Replace(" ", ""));
                sb.Append("】  ");
            }
            return sb.ToString();
        }


        /// <summary>
        /// 执行当前计划
        /// </summary>
        /// <param name="dataSource">需要执行的数据集合（当前期被包含在数据集合内，该数据集合将首先被自动筛选）</param>
        /// <param name="resetDataCounting">是否将计划计数归零</param>
        public void ExecuteCurrentPlan(System.Collections.Generic.List<IntelligentPlanning.CP.app.LotteryData> dataSource = null, bool resetDataCounting = false)
        {
            // The source is stored before the search check, so draws that arrive while a search is
            // open are not lost; the deferred run after the search uses them.
            if (dataSource != null)
            {
                _dataSource = dataSource;
            }

            // During a search the run is only recorded in _needUpdateData;
            // ISearchCurrentPlanFormula or the auto-search completion performs it later.
            if (_isISearch)
            {
                _needUpdateData = true;
                return;
            }

            _needUpdateData = false;

            if (CurrentPlan == null)
            {
                return;
            }



            if (dataSource == null)
            {
                dataSource = _dataSource;
            }
            else
            {
                _dataSource = dataSource;
            }


            // A null result means there was no parameter or no data to run on, and the previous
            // results and view stay as they are.
            System.Collections.Generic.List<IntelligentPlanning.CP.app.DMSMResult> dmsmResultList = ExecutePlan(CurrentPlan, CurrentPlan.CurParameterCopy, dataSource, PlanDataCount, resetDataCounting);
            if (dmsmResultList != null)
            {
                // ExecutePlan always appends at least the open cycle when it has data, so an empty
                // list is treated as an error.
                if (dmsmResultList.Count == 0)
                {
                    throw new Exception("ExecuteCurrentPlan方法错误");
                }

                _DMSMResultList = dmsmResultList;


                // The last result is the cycle whose outcome is not known yet, which is the
                // forecast being published.
                _nextDMSM = _DMSMResultList[_DMSMResultList.Count - 1].Data;
                IntelligentPlanning.CP.app.LotteryInfo lotteryInfo = IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo;
                // The forecast term is the one after the newest draw, computed from the last
                // draw's term with an offset of 1.
                PlanDataTerm = Convert.ToInt64(lotteryInfo.GetNextDataTerm(dataSource[dataSource.Count - 1].Term.ToString(), 1));
                HasGroupCompleted = false;
                // Hit rate is the number of hits over the number of finished cycles, with open
                // cycles (Result -1) excluded. For example, 20 results with 1 open and 12 hits
                // give 12/19, about 0.632.
                PlanCorrection = (float)_DMSMResultList.Count(x => x.Result > 0) / _DMSMResultList.Count(x => x.Result != -1);
                // ExecutePlan wrote the new LatestStartTerm into CurParameterCopy; saving it here
                // lets the next run resume from the same cycle boundary.
                UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
                UpdateCurrentPlanView();

                // The warning appears only after a user-triggered change and only when at most
                // half the finished cycles hit.
                if (_alert && PlanCorrection <= 0.5)
                {
                    _alert = false;
                    // Hidden windows never show the box. The finally block reopens the shared gate
                    // even if showing the box throws.
                    if (this.Visible && !_alertShowing)
                    {
                        _alertShowing = true;
                        try
                        {
                            System.Windows.Forms.MessageBox.Show(this, "建议您刷新配置或者重新设置码数");
                        }
                        finally
                        {
                            _alertShowing = false;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取计划正确率
        /// </summary>
        /// <param name="plan">执行的计划</param>
        /// <param name="dataSource">计划数据集，为null时使用当前数据集</param>
        /// <returns></returns>
        private float GetPlanCorrection(IntelligentPlanning.CP.app.IDataPlan plan, System.Collections.Generic.List<IntelligentPlanning.CP.app.LotteryData> dataSource = null)
        {

            if (dataSource == null)
            {
                dataSource = _dataSource;
            }
            System.Collections.Generic.List<IntelligentPlanning.CP.app.DMSMResult> dmsmResultList = ExecutePlan(plan, plan.CurParameterCopy, dataSource, PlanDataCount);
            if (dmsmResultList == null || dmsmResultList.Count == 0)
            {
                return 0;
            }

            // For BasicNormPlan with at most 3 codes, linkReds counts how many times the forecast
            // value changes (the first one included, since lastCode starts empty) and maxCount is
            // the longest run of extra repeats. For A,A,B the values are linkReds 2 and maxCount
            // 1.
            if (plan is IntelligentPlanning.CP.app.BasicNormPlan && plan.MaxDMSMCount <= 3)
            {
                var linkReds = 0;
                var maxCount = 0;
                var curCount = 0;
                var lastCode = "";
                foreach (var temp in dmsmResultList)
                {
                    // ActualValue is read as a List<int> and joined with commas, so two forecasts
                    // compare equal only when they contain the same numbers in the same order.
                    var tempcode = (temp.Data.ActualValue as System.Collections.Generic.List<int>).ToSplitString(",");
                    if (lastCode != tempcode)
                    {
                        if (curCount > maxCount) maxCount = curCount;
                        curCount = 0;
                        linkReds += 1;
                        lastCode = tempcode;
                    } else curCount += 1;
                }
                if (curCount > maxCount) maxCount = curCount;
                // Fewer than 8 distinct forecast runs, or a forecast repeated more than 5 extra
                // times in a row, rejects the formula with score 0.
                if (linkReds < 8 || maxCount > 5) return 0;
            }
            return (float)dmsmResultList.Where(x => x.Result > 0).Count() / dmsmResultList.Where(x => x.Result != -1).Count();

        }


        /// <summary>
        /// 设置计划数据
        /// </summary>
        /// <param name="showCurrentView">是否显示计划结果</param>
        private void UpdateCurrentPlanView(bool showCurrentView = true)
        {
            // A new collection is made on every call, so the grid always gets a fresh bound list.
            planDataList = new System.Collections.ObjectModel.ObservableCollection<IntelligentPlanning.CP.core.PlanResultView>();
            string opencodes = "";
            if (CurrentPlan == null)
            {
                HasGroupCompleted = true;
                return;
            }


            if (!showCurrentView)
            {
                HasGroupCompleted = true;
                return;
            }

            foreach (IntelligentPlanning.CP.app.DMSMResult dmsmData in _DMSMResultList)
            {
                IntelligentPlanning.CP.core.PlanResultView hitdata = new IntelligentPlanning.CP.core.PlanResultView()
                {
                    TermDuration = dmsmData.GetPlanRegionString(),
                    EndTerm = dmsmData.GetPlanEndString(),
                    Result = dmsmData.GetPlanResultString(true),
                    Data = dmsmData.GetDMSMForecastString()
                };
                // The open cycle has no result text yet and shows "..." instead.
                if (string.IsNullOrWhiteSpace(hitdata.Result))
                {
                    hitdata.Result = "...";
                }
                planDataList.Add(hitdata);
            }
            dataGridView1.DataSource = planDataList;
            // Selecting the last row scrolls the grid to the newest cycle.
            dataGridView1.CurrentCell = this.dataGridView1.Rows[planDataList.Count - 1].Cells[0];

            System.Text.StringBuilder infoText = new StringBuilder();
            infoText.Append("当前计划信息：  ");
            infoText.Append("【");
            infoText.Append(IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.Name);
            infoText.Append("】 预测 【");
            infoText.Append(CurrentPlan.Name);
            infoText.Append("】 ");
            infoText.Append(CurrentPlan.DSType == IntelligentPlanning.CP.app.DMSMType.DM ? "定" : "杀");
            infoText.Append(CurrentPlan.CurParameterCopy.DMSMCount);
            infoText.Append("码 ");
            infoText.Append(CurrentPlan.CurParameterCopy.PlanCycle);
            infoText.Append("期计划");
            label4.Text = infoText.ToString();

            // The last result is the open cycle. Its forecast becomes opencode, which is used by
            // the copy button and the GetDMSMForecastString methods, and also Public.ycz through
            // opencodes.
            IntelligentPlanning.CP.app.DMSMResult nextResult = _DMSMResultList[_DMSMResultList.Count - 1];
            label5.Text = "当前周期预测：  " + nextResult.GetDMSMForecastString() + "    第 " + GetLastSubClycleIndex(nextResult.StartTerm).ToString() + " 期";
            opencode = nextResult.GetDMSMForecastString();
            // qishu is the position inside the open cycle from GetLastSubClycleIndex; with 100
            // draws and the cycle starting at the 99th (index 98) it is 3.
            qishu = GetLastSubClycleIndex(nextResult.StartTerm).ToString();
            opencodes = nextResult.GetDMSMForecastString();
            StringBuilder correctStatusText = new StringBuilder();
            correctStatusText.Append("当前计划状态：正确率 ");
            correctStatusText.Append(this.PlanCorrection.ToString("P2"));
            correctStatusText.Append(" ；当前已完成 ");
            // Completed cycles are counted as all results minus the open one; errors are the
            // results with Result 0.
            correctStatusText.Append(_DMSMResultList.Count - 1);
            correctStatusText.Append(" 个周期；错误 ");
            correctStatusText.Append(_DMSMResultList.Count(x => x.Result == 0));
            // Layout of conInfos: [0] longest hit streak, [1] current hit streak, [2] longest miss
            // streak, [3] current miss streak, then one hit count per draw position in the cycle.
            int[] conInfos = GetContinuationProperties(_DMSMResultList, CurrentPlan.CurParameterCopy.PlanCycle).Data as int[];
            correctStatusText.Append(" 个；最大连对 ");
            correctStatusText.Append(conInfos[0]);
            correctStatusText.Append(" 个，当前连对 ");
            correctStatusText.Append(conInfos[1]);
            correctStatusText.Append(" 个，最大连错 ");
            correctStatusText.Append(conInfos[2]);
            correctStatusText.Append(" 个，当前连错 ");
            correctStatusText.Append(conInfos[3]);
            // Per-position hit counts are shown only when ServiceState is above 2 or negative. For
            // cycle 3 they read "第 1 期中 a 次，第 2 期中 b 次，第 3 期中 c 次。", the trailing comma being
            // swapped for 。.
            if (IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ServiceState > 2 || IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ServiceState < 0)
            {
                correctStatusText.Append(" 个；");
                for (int i = 4; i < conInfos.Length; i++)
                {
                    correctStatusText.Append("第 ");
                    correctStatusText.Append(i - 3);
                    correctStatusText.Append(" 期中 ");
                    correctStatusText.Append(conInfos[i]);
                    correctStatusText.Append(" 次，");
                }
                correctStatusText.Remove(correctStatusText.Length - 1, 1);
                correctStatusText.Append("。");
            }
            else
            {
                correctStatusText.Append(" 个。");
            }
            label6.Text = correctStatusText.ToString();

            // When the app has large group data, no group expansion is started and the view counts
            // as complete at once.
            if (!IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.ExtendProperties.HasLargeGroupData)
            {

                string groupExp = CurrentPlan.GetGroupExpression(_nextDMSM);

                if (this.AutoPostionGroup)
                {
                    if (_currentPlayType == null)
                    {
                        #region 实例化玩法
                        // Norm names in the expression are first replaced by their actual
                        // expressions, so that the position names they refer to become visible to
                        // the search below.
                        string playType = groupExp;
                        foreach (IntelligentPlanning.CP.app.LotteryDataNorm nn in IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.NormManager.GetDataNormList())
                        {
                            if (playType.Contains(nn.Name))
                            {
                                playType = playType.Replace(nn.Name, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.NormManager.GetActualExpression(nn));
                            }
                        }

                        var list = new System.Collections.Generic.List<int>();
                        // Each number position whose name occurs in the expanded expression is
                        // selected; an expression naming the positions at indexes 0 and 2 gives
                        // [0, 2].
                        for (int i = 0; i < IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberInfos.Count; ++i)
                        {
                            if (playType.Contains(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberInfos[i].Name))
                            {
                                list.Add(i);
                            }
                        }


                        _currentPlayType = new IntelligentPlanning.CP.app.LotteryPlayType("", list);



                        #endregion

                    }



                    // BeginGroup and OnExecGroupCompleted read the play type from Public, not from
                    // this instance, so it must be published before BeginGroup.
                    IntelligentPlanning.CP.app.Public._currentPlayType = _currentPlayType;
                    IntelligentPlanning.CP.app.Public.jh = groupExp;
                    IntelligentPlanning.CP.app.Public.ycz = opencodes;
                    this.BeginGroup(groupExp);
                }
                else
                {
                    IntelligentPlanning.CP.app.Public._currentPlayType = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.NormManager.PlayTypes[0];

                    IntelligentPlanning.CP.app.Public.jh = groupExp;
                    IntelligentPlanning.CP.app.Public.ycz = opencodes;
                    this.BeginGroup(groupExp);
                }
                // Older entries for this title are removed so Public.mygx keeps one current entry
                // per window, carrying its expression, play type and forecast text.
                if (IntelligentPlanning.CP.app.Public.mygx != null)
                {
                    var mygx = IntelligentPlanning.CP.app.Public.mygx.Where(x => x.name == this.title).ToList();
                    if (mygx.Count > 0)
                    {
                        foreach (var temp in mygx)
                        {
                            IntelligentPlanning.CP.app.Public.mygx.Remove(temp);
                        }
                    }
                }
                IntelligentPlanning.CP.app.myGX my = new IntelligentPlanning.CP.app.myGX() { name = this.title, jh = groupExp, _currentPlayType = _currentPlayType, ycz = opencodes };
                IntelligentPlanning.CP.app.Public.mygx.Add(my);
            }
            else
                HasGroupCompleted = true;
        }


        /// <summary>
        /// 触发胆拖玩法
        /// </summary>
        /// <param name="groupExpression">胆拖表达式</param>
        /// <param name="basicData">胆拖基础数据</param>
        public void BeginGroup(string groupExpression, System.Collections.Generic.List<System.Collections.Generic.List<byte>> basicData = null)
        {
            try
            {
                _isRunning.Data = false;
                // Locking on the form serializes this with UpdatePlanParameter and with the
                // search's modulus copy, which lock on the same object.
                lock (this)
                {
                    IntelligentPlanning.DataEngine.DataVariable[] basicNormVariables = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.NormManager.NewBasicNormVariables();
                    IntelligentPlanning.CP.app.LotteryData prevData = null;
                    if (IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource != null && IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource.Count > 0)
                    {
                        prevData = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource[IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource.Count - 1];
                    }
                    // Each basic variable starts at value 0 and is linked to the matching item of
                    // the newest draw's Data as its previous vector; with no draws the link is
                    // null.
                    for (int i = 0; i < basicNormVariables.Length; i++)
                    {
                        basicNormVariables[i].Data = new IntelligentPlanning.DataEngine.DataVector()
                        {
                            Value = 0,
                            PrevDataVector = prevData == null ? null : prevData.Data[i]
                        };
                    }
                    IntelligentPlanning.DataEngine.NumberFunction func = IntelligentPlanning.DataEngine.NumberFunction.CreateFunction(groupExpression, basicNormVariables, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.NormManager.GetAllNormMetaData(), null);
                    _isRunning.Data = true;
                    if (_groupDataEngine == null)
                    {
                        _groupDataEngine = IntelligentPlanning.CP.core.AppLinker.Current.GetGroupDataEngine();
                    }
                    // With basicData null the engine generates groups itself; otherwise the given
                    // groups are passed on to ExecGroup.
                    if (basicData == null)
                    {
                        _groupDataEngine.ExecGroup(func, basicNormVariables, IntelligentPlanning.CP.app.Public._currentPlayType, _isRunning, OnExecGroupCompleted);
                    }
                    else
                    {
                        _groupDataEngine.ExecGroup(func, basicNormVariables, IntelligentPlanning.CP.app.Public._currentPlayType, _isRunning, OnExecGroupCompleted, basicData);
                    }
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// 胆拖数据获取完成事件处理
        /// </summary>
        /// <param name="groupData">胆拖数据</param>
        /// <param name="hasMore">是否还有剩余数据</param>
        private void OnExecGroupCompleted(System.Collections.Generic.List<System.Collections.Generic.List<byte>> groupData, bool hasMore)
        {
            _isRunning.Data = false;
            _groupNumbers = groupData;
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            IntelligentPlanning.CP.app.LotteryInfo li = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurrentLotteryInfo;
            foreach (int i in IntelligentPlanning.CP.app.Public._currentPlayType.NumberIndexs)
            {
                str.Append(li.NumberInfos[i].Name).Append("-");
            }
            // Dropping the final "-" assumes the play type has at least one position; positions
            // named A and B display as "A-B".
            str.Remove(str.Length - 1, 1);
            this.textBox2.Text = str.ToString();
            if (_groupNumbers.Count != 0)
            {
                // When Public.zt is set, the text box shows the forecast text stored in the first
                // mygx entry with the same play-type instance rather than the group list.
                if (IntelligentPlanning.CP.app.Public.zt)
                {
                    var result2 = IntelligentPlanning.CP.app.Public.mygx.Where(x => x._currentPlayType == _currentPlayType);
                    var nowmygx = result2.ToList();
                    if (nowmygx.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(nowmygx[0].ycz))
                        {
                            this.textBox1.Text = nowmygx[0].ycz;
                            return;
                        }
                    }
                }
                else
                {
                    int startIndex = 0;
                    // At most the first 1000 groups are listed: 2500 groups show indexes 0 to 999,
                    // and 300 groups show all 300.
                    int endIndex = _groupNumbers.Count < startIndex + 1000 ? _groupNumbers.Count : startIndex + 1000;
                    System.Text.StringBuilder data = GS.GetGroupData(_groupNumbers, 0, endIndex, IntelligentPlanning.CP.app.Public._currentPlayType);
                    this.textBox1.Text = data.ToString();
                    return;
                }

            }
            else
            {
                this.textBox1.Text = ("没有符合过滤条件的组号...");
            }


            // This is reached when the zt lookup found nothing to show; existing text is kept and
            // the message only fills an empty box.
            if (!(this.textBox1.Text.Length > 0))
            {
                this.textBox1.Text = "没有符合过滤条件的组号...";
            }
        }


        /// <summary>
        /// 获取胆拖数据
        /// </summary>
        /// <param name="groupNumbers">胆拖数据</param>
        /// <param name="startIndex">起始索引</param>
        /// <param name="endIndex">结束索引</param>
        /// <param name="playType">选号</param>
        /// <returns></returns>
        public static System.Text.StringBuilder GetGroupData(System.Collections.Generic.List<System.Collections.Generic.List<byte>> groupNumbers, int startIndex, int endIndex, IntelligentPlanning.CP.app.LotteryPlayType playType)
        {

            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (groupNumbers != null && groupNumbers.Count != 0)
            {
                if (IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberGroups.Count == 1)
                {
                    // Single-digit numbers with no ZHSplit are packed into one token per group and
                    // space-separated on one line; otherwise each group is padded to
                    // NumberStringLen and written on its own line.
                    if (IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit == "" && IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen == 1)
                    {
                        for (int i = startIndex; i < endIndex; i++)
                        {
                            str.Append(groupNumbers[i].ToSplitString(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit));
                            str.Append(" ");
                        }
                    }
                    else
                    {
                        for (int i = startIndex; i < endIndex; i++)
                        {
                            str.Append(groupNumbers[i].ToSplitNumberString(IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit));
                            str.Append("\r\n");
                        }
                    }
                }
                else if (IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberGroups.Count == 2)
                {
                    System.Collections.Generic.List<System.Collections.Generic.List<int>> itemGroups = IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberGroups.Values.ToList();

                    // The second group holds at most one position (a single special number).
                    if (IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberGroups[IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberGroups.Keys.ToList()[1]].Count <= 1)
                    {
                        // When the play covers every position, the first group is written padded
                        // and joined with ZHSplit, then ZFHSplit and the special number. With
                        // width 2, "," and "+", item [1,5,9,12] and groups [0,1,2] and [3], this
                        // gives "01,05,09+12".
                        if (playType.NumberIndexs.Count == IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count)
                        {
                            for (int i = startIndex; i < endIndex; i++)
                            {
                                var item = groupNumbers[i];


                                foreach (var index in itemGroups[0])
                                {
                                    str.Append(item[index].ToString("D" + IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));
                                    str.Append(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit);
                                }

                                // The loop leaves a trailing ZHSplit, which is removed here when
                                // the separator is not empty.
                                if (!string.IsNullOrEmpty(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit))
                                {
                                    str.Remove(str.Length - IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit.Length, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit.Length);
                                }

                                str.Append(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZFHSplit);

                                str.Append(item[itemGroups[1][0]].ToString("D" + IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));


                                str.Append("\r\n");


                            }
                        }
                        else if (IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit == "" && IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen == 1)
                        {
                            for (int i = startIndex; i < endIndex; i++)
                            {
                                str.Append(groupNumbers[i].ToSplitString(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit));
                                str.Append(" ");
                            }
                        }
                        else
                        {
                            for (int i = startIndex; i < endIndex; i++)
                            {
                                str.Append(groupNumbers[i].ToSplitNumberString(IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit));
                                str.Append("\r\n");
                            }
                        }

                    }
                    else
                    {
                        // For a multi-position second group the main part is formatted as above
                        // and the second group is joined with FHSplit, for example "01,05,09+02
                        // 07" with FHSplit " ".
                        if (playType.NumberIndexs.Count == IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberInfos.Count)
                        {
                            for (int i = startIndex; i < endIndex; i++)
                            {
                                var item = groupNumbers[i];


                                foreach (var index in itemGroups[0])
                                {
                                    str.Append(item[index].ToString("D" + IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));
                                    str.Append(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit);
                                }

                                if (!string.IsNullOrEmpty(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit))
                                {
                                    str.Remove(str.Length - IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit.Length, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit.Length);
                                }

                                str.Append(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZFHSplit);

                                foreach (var index in itemGroups[1])
                                {
                                    str.Append(item[index].ToString("D" + IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));
                                    str.Append(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.FHSplit);
                                }

                                if (!string.IsNullOrEmpty(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.FHSplit))
                                {
                                    str.Remove(str.Length - IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.FHSplit.Length, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.FHSplit.Length);


                                }

                                str.Append("\r\n");


                            }
                        }
                        else if (playType.NumberIndexs.Contains(itemGroups[1][0]))
                        {
                            if (IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.FHSplit == "" && IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen == 1)
                            {
                                for (int i = startIndex; i < endIndex; i++)
                                {
                                    str.Append(groupNumbers[i].ToSplitString(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.FHSplit));
                                    str.Append(" ");
                                }
                            }
                            else
                            {
                                for (int i = startIndex; i < endIndex; i++)
                                {
                                    str.Append(groupNumbers[i].ToSplitNumberString(IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.FHSplit));

                                    str.Append("\r\n");
                                }
                            }
                        }
                        else if (IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit == "" && IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen == 1)
                        {
                            for (int i = startIndex; i < endIndex; i++)
                            {

                                str.Append(groupNumbers[i].ToSplitString(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit));
                                str.Append(" ");
                            }
                        }
                        else
                        {
                            for (int i = startIndex; i < endIndex; i++)
                            {
                                str.Append(groupNumbers[i].ToSplitNumberString(IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.NumberStringLen, IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.ZHSplit));

                                str.Append("\r\n");
                            }
                        }

                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 搜索当前计划公式
        /// </summary>
        private void ISearchCurrentPlanFormula()
        {
            // The flag makes data updates during the dialog only set _needUpdateData and keeps
            // combo changes from running the plan.
            _isISearch = true;
            GSSelect iSearchWindow = new GSSelect(CurrentPlan, PlanDataCount);
		    iSearchWindow.OnAddPlanParameter += new System.EventHandler<IntelligentPlanning.CP.app.CSEventArgs>(iSearchWindow_OnAddPlanParameter);
            iSearchWindow.OnAddPlanParameters += new System.EventHandler<IntelligentPlanning.CP.app.CSEventArgs>(iSearchWindow_OnAddPlanParameters);
            iSearchWindow.ShowDialog();

            _isISearch = false;

            // NewPlanParameter is set only when the user picked a formula. Its name must already
            // exist in CurrentPlan.Parameters, which the add handlers below ensure.
            if (iSearchWindow.NewPlanParameter != null)
            {
                if (CurrentPlan == null || CurrentPlan.CurParameterCopy == null)
                {
                    _isISearch = false;
                    return;
                }

                IntelligentPlanning.CP.app.PlanParameter newParam = iSearchWindow.NewPlanParameter;
                UpdatePlanConfig(true, "CurParameterCopy", newParam.Name);
                // Setting DataSource to null and back makes the combo box re-read _parameters,
                // including items added during the search.
                comboBox1.DataSource = null;
                comboBox1.DataSource = _parameters;
                comboBox1.SelectedItem = _parameters.FirstOrDefault(x => (x.Header as IntelligentPlanning.CP.app.PlanParameter).Name == newParam.Name);
                // The current copy is a deep clone of the stored parameter, so later edits change
                // the copy until they are saved.
                CurrentPlan.CurParameterCopy = CurrentPlan.Parameters.FirstOrDefault(x => x.Name == newParam.Name).DeepClone();
                ExecuteCurrentPlan(null, false);
            }
            else if (_needUpdateData)
            {
                ExecuteCurrentPlan(null, false);
            }
            _isISearch = false;
        }
	
		/// <summary>
		/// Saves a single formula from the search dialog under a name the user enters. Setting
		/// e.Param[0] to null tells the dialog that the save was cancelled.
		/// </summary>
		private void iSearchWindow_OnAddPlanParameter(object sender, IntelligentPlanning.CP.app.CSEventArgs e)
        {
            IntelligentPlanning.CP.app.PlanParameter param = e.Param[0] as IntelligentPlanning.CP.app.PlanParameter;
            if (param == null)
            {
                return;
            }
            if (CurrentPlan == null || CurrentPlan.CurParameterCopy == null)
            {
                return;
            }
            // The suggested name is "公式" plus the next number, so with 3 parameters it is "公式4".
            string fName = GSName.Show("公式" + (CurrentPlan.Parameters.Count + 1).ToString());
            if (string.IsNullOrWhiteSpace(fName))
            {
                e.Param[0] = null;
                return;
            }
            fName = fName.Trim();

            param.Name = fName;
            // A new name is stored and added to the combo list; an existing name is overwritten
            // only after OK, and its combo item is kept.
            if (CurrentPlan.Parameters.Count(x => x.Name == fName) == 0)
            {
                UpdatePlanParameter(param, true);
                _parameters.Add(NewPlanFormulaItemModel(CurrentPlan.Parameters.FirstOrDefault(x => x.Name == fName)));
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show("已经存在使用此名称的公式，确定要覆盖保存吗？", "公式名称提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    UpdatePlanParameter(param, true);
                }
                else
                {
                    e.Param[0] = null;
                }
            }
        }

        /// <summary>
        /// Saves several formulas under one base name. With more than one, they become name_1,
        /// name_2 and so on ("A" with 3 gives A_1, A_2, A_3); a single formula keeps "A".
        /// </summary>
        private void iSearchWindow_OnAddPlanParameters(object sender, IntelligentPlanning.CP.app.CSEventArgs e)
        {
            if (CurrentPlan == null || CurrentPlan.CurParameterCopy == null)
            {
                return;
            }
            string fName = GSName.Show("公式" + (CurrentPlan.Parameters.Count + 1).ToString());
            if (string.IsNullOrWhiteSpace(fName))
            {
                e.Param[0] = null;
                return;
            }
            fName = fName.Trim();

            int i = 1;
            // The first pass only checks for clashes. A single confirmation covers all overwrites:
            // Cancel aborts everything and OK stops the check.
            foreach (IntelligentPlanning.CP.app.PlanParameter p in e.Param)
            {
                string tName = fName;
                if (e.Param.Length > 1)
                {
                    tName = fName + "_" + i.ToString();
                }
                if (CurrentPlan.Parameters.Count(x => x.Name == tName) != 0)
                {
                    if (System.Windows.Forms.MessageBox.Show("已经存在使用此名称的公式，确定要覆盖保存吗？", "公式名称提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
                    {
                        e.Param[0] = null;
                        return;
                    }
                    break;
                }
                i++;
            }
            i = 1;
            // The second pass saves each formula but writes the file only for the last one; new
            // names also get a combo item.
            foreach (IntelligentPlanning.CP.app.PlanParameter newParam in e.Param)
            {
                string tName = fName;
                if (e.Param.Length > 1)
                {
                    tName = fName + "_" + i.ToString();
                }
                newParam.Name = tName;
                if (CurrentPlan.Parameters.Count(x => x.Name == newParam.Name) != 0)
                {
                    UpdatePlanParameter(newParam, i == e.Param.Length);
                }
                else
                {
                    UpdatePlanParameter(newParam, i == e.Param.Length);
                    _parameters.Add(NewPlanFormulaItemModel(CurrentPlan.Parameters.FirstOrDefault(x => x.Name == newParam.Name)));
                }
                i++;
            }
        }
        /// <summary>
        /// Builds the overlay on first use, with a centered bold label on a white panel docked to
        /// fill; later calls only change the text. BringToFront places it above the grid.
        /// </summary>
        private void ShowSearchMask(string message)
        {
            if (_searchMask == null)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Dock = System.Windows.Forms.DockStyle.Fill;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                label.Font = new System.Drawing.Font(Font.FontFamily, 11f, System.Drawing.FontStyle.Bold);
                label.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
                _searchMask = new System.Windows.Forms.Panel();
                _searchMask.Dock = System.Windows.Forms.DockStyle.Fill;
                _searchMask.BackColor = System.Drawing.Color.White;
                _searchMask.Visible = false;
                _searchMask.Controls.Add(label);
                Controls.Add(_searchMask);
            }
            ((System.Windows.Forms.Label)_searchMask.Controls[0]).Text = message;
            _searchMask.Visible = true;
            _searchMask.BringToFront();
        }
        private void HideSearchMask()
        {
            if (_searchMask != null)
            {
                _searchMask.Visible = false;
            }
        }
        /// <summary>
        /// 自动搜索新的计划参数
        /// </summary>
        private void AutoSearchCurrentPlanFormula(bool isFirstTime = false)
        {
            _isISearch = true;
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler((s, ex) =>
            {
                if (CurrentPlan == null || CurrentPlan.CurParameterCopy == null)
                {
                    _isISearch = false;
                    return;
                }
                float correction = 0f;
                byte[] bestModulus = null;
                DateTime startTime = DateTime.Now, nowTime = DateTime.Now;
                // With FirstSearchTime 10 the loop keeps trying until 10 seconds have passed or a
                // perfect score of 1.0 is reached.
                TimeSpan searchTime = TimeSpan.FromSeconds(IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.ExtendProperties.FirstSearchTime);
                System.Collections.Generic.List<IntelligentPlanning.CP.app.LotteryData> dataSource = _dataSource;
                while ((nowTime - startTime) < searchTime)
                {
                    // Each attempt resets the modulus, scores it with GetPlanCorrection against a
                    // snapshot of _dataSource, and keeps a copy of the best array.
                    CurrentPlan.CurParameterCopy.ResetModulus();
                    float curCorrection = GetPlanCorrection(CurrentPlan, dataSource);
                    if (curCorrection > correction)
                    {
                        bestModulus = CurrentPlan.CurParameterCopy.Modulus.ToArray();
                        correction = curCorrection;
                        if (correction == 1f)
                        {
                            break;
                        }
                    }
                    nowTime = DateTime.Now;
                }

                // If no attempt scored above 0, bestModulus stays null and the parameter keeps the
                // modulus of the last attempt.
                if (bestModulus != null)
                {
                    lock (this)
                    {
                        if (CurrentPlan != null && CurrentPlan.CurParameterCopy != null)
                        {
                            byte[] modulus = CurrentPlan.CurParameterCopy.Modulus;
                            // The best values are copied into the live array in place, only up to
                            // the shorter length, under the same lock BeginGroup and
                            // UpdatePlanParameter use.
                            for (int i = 0; i < bestModulus.Length && i < modulus.Length; i++)
                            {
                                modulus[i] = bestModulus[i];
                            }
                        }
                    }
                }
                // The result is handled on the UI thread, and only when the window handle exists.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // After a user-started search the user names the result. A blank name
                        // throws the found modulus away by re-cloning the stored parameter;
                        // otherwise the copy is saved under that name and selected.
                        if (!(bool)ex.Argument)
                        {
                            if (CurrentPlan == null || CurrentPlan.CurParameterCopy == null)
                            {
                                _isISearch = false;
                                this.HideSearchMask();
                                return;
                            }
                            string fName = GSName.Show(CurrentPlan.CurParameterCopy.Name);
                            if (string.IsNullOrWhiteSpace(fName))
                            {
                                CurrentPlan.CurParameterCopy = CurrentPlan.Parameters.FirstOrDefault(x => x.Name == CurrentPlan.CurParameterCopy.Name).DeepClone();
                            }
                            else
                            {
                                fName = fName.Trim();
                                IntelligentPlanning.CP.app.PlanParameter newparam = CurrentPlan.CurParameterCopy.DeepClone();
                                newparam.Name = fName;
                                bool isNewParam = CurrentPlan.Parameters.Count(x => x.Name == fName) == 0;
                                UpdatePlanParameter(newparam, true);
                                if (isNewParam)
                                {
                                    _parameters.Add(NewPlanFormulaItemModel(CurrentPlan.Parameters.FirstOrDefault(x => x.Name == fName)));
                                }
                                comboBox1.DataSource = null;
                                comboBox1.DataSource = _parameters;
                                comboBox1.SelectedItem = _parameters.FirstOrDefault(x => (x.Header as IntelligentPlanning.CP.app.PlanParameter).Name == fName);
                            }
                        }
                        else
                        {
                            // On the first run the result simply overwrites the freshly created
                            // default parameter.
                            UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
                        }

                        // The order matters: the flag is cleared before ExecuteCurrentPlan,
                        // otherwise the run would only be recorded as pending.
                        IntelligentPlanning.CP.app.CoreApp.Current.RaiseEndBusy(this, 0, null, null);
                        _isISearch = false;
                        ExecuteCurrentPlan(null, false);
                        this.HideSearchMask();
                    }), new object[0]);
                }
            });
            // Always hides the mask. If the flag is still set when the worker finishes, for
            // example because no UI callback was posted, it is cleared here and the plan runs
            // once.
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((a, b) =>
            {
                this.HideSearchMask();
                if (_isISearch)
                {
                    _isISearch = false;
                    ExecuteCurrentPlan(null, false);
                }
            });
            // The mask and the busy state are shown before the worker starts; the UI callback ends
            // the busy state.
            ShowSearchMask(isFirstTime ? "计划初始化中，正在搜索公式，请稍候…" : "正在搜索新公式，请稍候…");
            IntelligentPlanning.CP.app.CoreApp.Current.RaiseBeginBusy(this, 0, "计划初始化...", null);
            worker.RunWorkerAsync(isFirstTime);
        }
        private void _planParamViewWindow_ComputeCompleted(object sender, System.EventArgs e)
        {
            _planParamViewWindow.ComputeCompleted -= _planParamViewWindow_ComputeCompleted;
            ExecuteCurrentPlan(null, false);
        }
        /// <summary>
        /// Removes the deleted parameters from the config and the combo list, always keeping at
        /// least one. The file is written with the last item of the list.
        /// </summary>
        private void _planParamViewWindow_OnDeleteParameters(object sender, IntelligentPlanning.CP.app.CSEventArgs e)
        {
            System.Collections.Generic.List<IntelligentPlanning.CP.app.PlanParameter> deleteParams = e.Param[0] as System.Collections.Generic.List<IntelligentPlanning.CP.app.PlanParameter>;
            int i = 1;
            foreach (IntelligentPlanning.CP.app.PlanParameter p in deleteParams)
            {
                if (_parameters.Count == 1)
                {
                    break;
                }
                // Combo items are matched by comparing their Header's ToString with the deleted
                // parameter's ToString.
                IntelligentPlanning.CP.app.ListItemModel model = _parameters.FirstOrDefault(x => x.Header.ToString() == p.ToString());
                if (model != null)
                {
                    DeletePlanParameter(p.Name, i == deleteParams.Count);
                    _parameters.Remove(model);
                }
                i++;
            }
            // If the selected item was deleted, the first remaining formula is selected.
            if (comboBox1.SelectedItem == null)
            {
                comboBox1.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 要求更新计划
        /// </summary>
        public void RequestPlan()
        {
            bool createDefaultParam = false;
            label2.Text = CurrentPlan.DSType == IntelligentPlanning.CP.app.DMSMType.DM ? "定码个数" : "杀码个数";
            checkBox1.Checked = AllowQunFa;
            if (CurrentPlan.CurParameterCopy == null)
            {
                if (CurrentPlan.Parameters.Count == 0)
                {
                    int dmsmcount = _currentPlan.DefaultDSCount;
                    // The default count is the plan's DefaultDSCount, except for the HK6, HKMK6,
                    // MAHK6 and MAHK62 lottery IDs, which use 22.
                    switch(AppInfo.Current.Lottery.ID)
                    {
                     case "HK6":
                     case "HKMK6":
                     case "MAHK6":
                     case "MAHK62":
                     dmsmcount = 22;
                     break;

                     default:
                     break;
                     }

                    CurrentPlan.Parameters.Add(new IntelligentPlanning.CP.app.PlanParameter(CurrentPlan.MaxDMSMCount) { Name = "默认", DMSMCount = dmsmcount, PlanCycle = _currentPlan.DefaultCycle });
                    // The new default is added to the XML without saving; the UpdatePlanConfig
                    // call below writes the file.
                    UpdatePlanParameter(CurrentPlan.Parameters[0], false);
                    createDefaultParam = true;
                }
                CurrentPlan.CurParameterCopy = CurrentPlan.Parameters[0].DeepClone();
                UpdatePlanConfig(true, "CurParameterCopy", CurrentPlan.CurParameterCopy.Name);
            }
            _parameters.Clear();
            foreach (IntelligentPlanning.CP.app.PlanParameter param in CurrentPlan.Parameters)
            {
                _parameters.Add(NewPlanFormulaItemModel(param));
            }
            comboBox1.DataSource = null;
            comboBox1.DataSource = _parameters;
            comboBox1.DisplayMember = "Name";
            comboBox1.ValueMember = "Header";
            comboBox1.SelectedItem = _parameters.FirstOrDefault(x => (x.Header as IntelligentPlanning.CP.app.PlanParameter).Name == CurrentPlan.CurParameterCopy.Name);
            this.numericUpDown1.Maximum = CurrentPlan.MaxDMSMCount;
            this.numericUpDown1.Minimum = CurrentPlan.MinDMSMCount;
            this.numericUpDown1.ReadOnly = (CurrentPlan.MaxDMSMCount == CurrentPlan.MinDMSMCount);
            // A stored count above the plan's maximum is clamped and saved before being shown,
            // since numericUpDown1.Maximum was just set to that maximum.
            if (CurrentPlan.CurParameterCopy != null)
            {
                if (CurrentPlan.CurParameterCopy.DMSMCount > CurrentPlan.MaxDMSMCount)
                {
                    CurrentPlan.CurParameterCopy.DMSMCount = CurrentPlan.MaxDMSMCount;
                    UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
                }
                numericUpDown1.Value = CurrentPlan.CurParameterCopy.DMSMCount;
                numericUpDown2.Value = CurrentPlan.CurParameterCopy.PlanCycle;
            }
            AttachEvents();
            // A plan that has just received its default formula starts with an automatic search;
            // otherwise it runs directly.
            if (!createDefaultParam)
            {
                ExecuteCurrentPlan(null, false);
            }
            else
            {
                AutoSearchCurrentPlanFormula(isFirstTime: true);
            }
        }
        /// <summary>
        /// 应用当前计划
        /// </summary>
        private void ApplyCurrentPlan()
        {
            // Events are detached so that filling the combo box and numeric controls does not
            // trigger saves or plan runs.
            DetachEvents();


            bool createDefaultParam = false;

            // The config directory is under the working directory, with one folder per lottery
            // cName. It is made absolute so Mono's path mapping also applies to it.
            string dir = Directory.GetCurrentDirectory() + "\\PlanParameters\\" + IntelligentPlanning.CP.app.Public.cName + "\\";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            if (CurrentPlan == null)
            {
                _dataPlanConfigPath = "";
                return;
            }
            else
            {
                // Custom plans lock the formula combo box and the search button; data screening
                // depends on CanScreenDataDuring.
                this.btn_Sx.Enabled = CurrentPlan.CanScreenDataDuring;
                this.comboBox1.Enabled = !CurrentPlan.IsCustomPlan;
                this.btn_selectNewPlan.Enabled = !CurrentPlan.IsCustomPlan;

                _dataPlanConfigPath = dir + CurrentPlan.Name + ".xml";
                // The remote path goes through DownloadHostConfig.ReplaceUrlHost; it is only read
                // by LoadPlanConfig when the local file does not exist.
                _dataPlanConfigWebPath = global::Update.DownloadHostConfig.ReplaceUrlHost("https://pc.planhost.example/PlanParameters/" + IntelligentPlanning.CP.app.Public.cName + "/" + CurrentPlan.Name + ".xml");

                LoadPlanConfig();

                label2.Text = CurrentPlan.DSType == IntelligentPlanning.CP.app.DMSMType.DM ? "定码个数" : "杀码个数";
                checkBox1.Checked = AllowQunFa;

                if (CurrentPlan.CurParameterCopy == null)
                {
                    if (CurrentPlan.Parameters.Count == 0)
                    {
                        int dmsmcount = _currentPlan.DefaultDSCount;
                        switch(AppInfo.Current.Lottery.ID)
                        {
                            case "HK6":
                            case "HKMK6":
                            case "MAHK6":
                            case "MAHK62":
                            dmsmcount = 22;
                            break;
                            
                            default:
                            break;
                        }
                        // The default parameter is named "默认", which is also the name
                        // LoadPlanConfig and MigratePlanDefaults look for.
                        CurrentPlan.Parameters.Add(new IntelligentPlanning.CP.app.PlanParameter(CurrentPlan.MaxDMSMCount) { Name = "默认", DMSMCount = dmsmcount, PlanCycle = _currentPlan.DefaultCycle });
                        UpdatePlanParameter(CurrentPlan.Parameters[0], false);
                        createDefaultParam = true;
                    }
                    CurrentPlan.CurParameterCopy = CurrentPlan.Parameters[0].DeepClone();
                    UpdatePlanConfig(true, "CurParameterCopy", CurrentPlan.CurParameterCopy.Name);
                }

                _parameters.Clear();
                foreach (IntelligentPlanning.CP.app.PlanParameter param in CurrentPlan.Parameters)
                {
                    _parameters.Add(NewPlanFormulaItemModel(param));
                }
                comboBox1.DataSource = null;
                comboBox1.DataSource = _parameters;
                comboBox1.DisplayMember = "Name";
                comboBox1.ValueMember = "Header";

                // Setting SelectedItem here does not run the plan, because the events are still
                // detached.
                comboBox1.SelectedItem = _parameters.FirstOrDefault(x => (x.Header as IntelligentPlanning.CP.app.PlanParameter).Name == CurrentPlan.CurParameterCopy.Name);
                this.numericUpDown1.Maximum = CurrentPlan.MaxDMSMCount;
                this.numericUpDown1.Minimum = CurrentPlan.MinDMSMCount;
                this.numericUpDown1.ReadOnly = (CurrentPlan.MaxDMSMCount == CurrentPlan.MinDMSMCount);
                if (CurrentPlan.CurParameterCopy != null)
                {
                    if (CurrentPlan.CurParameterCopy.DMSMCount > CurrentPlan.MaxDMSMCount)
                    {
                        CurrentPlan.CurParameterCopy.DMSMCount = CurrentPlan.MaxDMSMCount;
                        UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
                    }
                    numericUpDown1.Value = CurrentPlan.CurParameterCopy.DMSMCount;
                    numericUpDown2.Value = CurrentPlan.CurParameterCopy.PlanCycle;
                }

                AttachEvents();
                if (!createDefaultParam)
                {
                    ExecuteCurrentPlan(null, false);
                }
                else
                {
                    AutoSearchCurrentPlanFormula(isFirstTime: true);
                }
            }
        }
        /// <summary>
        /// 更新计划配置文件
        /// </summary>
        /// <param name="save">是否保存到硬盘</param>
        /// <param name="xattbute">更新特定的配置项的名称</param>
        /// <param name="value">更新特定的配置项的值</param>
        private void UpdatePlanConfig(bool save = true, string xattbute = null, string value = null)
        {
            if (_dataPlanConfig != null)
            {
                if (!string.IsNullOrWhiteSpace(xattbute))
                {
                    System.Xml.Linq.XAttribute xa = _dataPlanConfig.Attribute(xattbute);
                    if (xa == null)
                    {
                        xa = new System.Xml.Linq.XAttribute(xattbute, value);
                        _dataPlanConfig.Add(xa);
                    }
                    else
                    {
                        xa.Value = value;
                    }
                }
                if (save)
                {
                    // The whole root element is written each time, so all earlier in-memory
                    // changes are saved along with this one.
                    FileSystem.SaveSafeFileForString(_dataPlanConfig.ToString(), _dataPlanConfigPath);
                }
            }
        }

        /// <summary>
        /// Reads an XML element from a URL with 5-second connect and read timeouts, ignoring DTDs
        /// and external resources. Any failure is thrown to LoadPlanConfig, which falls back to an
        /// empty Config.
        /// </summary>
        private static System.Xml.Linq.XElement LoadXmlFromWeb(string url)
        {
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(url);
            request.Timeout = 5000;
            request.ReadWriteTimeout = 5000;
            using (System.Net.WebResponse context = request.GetResponse())
            {
                using (System.IO.Stream stream = context.GetResponseStream())
                {
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    settings.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                    settings.XmlResolver = null;
                    settings.IgnoreWhitespace = true;
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(stream, settings))
                    {
                        return System.Xml.Linq.XElement.Load(reader);
                    }
                }
            }
        }

        /// <summary>
        /// One-time upgrade of older configs. A missing or unparsable DefaultsVersion counts as 0;
        /// since 0 is below 2, the "默认" parameter gets the plan's DefaultDSCount and DefaultCycle,
        /// LatestStartTerm 0, and the root is stamped 2. The change is saved with the next
        /// UpdatePlanConfig save.
        /// </summary>
        private void MigratePlanDefaults()
        {
            try
            {
                if (_dataPlanConfig == null || CurrentPlan == null)
                {
                    return;
                }
                System.Xml.Linq.XAttribute version = _dataPlanConfig.Attribute(@"DefaultsVersion");
                int cur = 0;
                if (version != null)
                {
                    int.TryParse(version.Value, out cur);
                }
                if (cur >= PlanDefaultsVersion)
                {
                    return;
                }

                System.Xml.Linq.XElement def = _dataPlanConfig.Elements(@"PlanParameter")
                    .FirstOrDefault(x => x.Attribute(@"Name") != null && x.Attribute(@"Name").Value == "默认");
                if (def != null)
                {
                    def.SetAttributeValue(@"DMSMCount", CurrentPlan.DefaultDSCount);
                    def.SetAttributeValue(@"PlanCycle", CurrentPlan.DefaultCycle);
                    def.SetAttributeValue(@"LatestStartTerm", 0L);
                }

                _dataPlanConfig.SetAttributeValue(@"DefaultsVersion", PlanDefaultsVersion);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the config in this order: local file, else web copy, else an empty Config element.
        /// A local file that cannot be parsed also gives an empty Config. Migration runs before
        /// parsing, so PlanParameter.LoadXml reads the upgraded values.
        /// </summary>
        private void LoadPlanConfig()
        {
            try
            {
                if (System.IO.File.Exists(_dataPlanConfigPath))
                {
                    try
                    {
                        // The local file stays as it is until UpdatePlanConfig saves the config.
                        _dataPlanConfig = System.Xml.Linq.XElement.Load(_dataPlanConfigPath);
                    }
                    catch
                    {
                        _dataPlanConfig = new System.Xml.Linq.XElement(@"Config");
                    }
                }
                else
                {
                    _dataPlanConfig = LoadXmlFromWeb(_dataPlanConfigWebPath);
                }
            }
            catch (System.Exception ex)
            {
                _dataPlanConfig = new System.Xml.Linq.XElement(@"Config");
            }

            MigratePlanDefaults();

            // Parameters are parsed only when the plan has none in memory. A plan that already
            // holds parameters keeps them, together with its current copy, AllowQunFa and
            // DataDuring.
            if (CurrentPlan.Parameters.Count == 0)
            {


                CurrentPlan.Parameters.Clear();
                foreach (System.Xml.Linq.XElement xparam in _dataPlanConfig.Elements(@"PlanParameter"))
                {
                    IntelligentPlanning.CP.app.PlanParameter param = new IntelligentPlanning.CP.app.PlanParameter(CurrentPlan.MaxDMSMCount);
                    param.LoadXml(xparam);
                    CurrentPlan.Parameters.Add(param);
                }

                System.Xml.Linq.XAttribute xa = _dataPlanConfig.Attribute(@"CurParameterCopy");
                // The current parameter is the one named by the CurParameterCopy attribute, or
                // "默认" when the attribute is missing. If no parameter has that name,
                // CurParameterCopy stays null and ApplyCurrentPlan later picks the first.
                IntelligentPlanning.CP.app.PlanParameter curParam = CurrentPlan.Parameters.FirstOrDefault(x => x.Name == (xa == null ? "默认" : xa.Value));
                if (curParam != null)
                {
                    CurrentPlan.CurParameterCopy = curParam.DeepClone();
                }

                xa = _dataPlanConfig.Attribute(@"AllowQunFa");
                if (xa != null)
                {
                    AllowQunFa = Convert.ToBoolean(xa.Value);
                }
                else
                {
                    AllowQunFa = true;
                }
                xa = _dataPlanConfig.Attribute(@"DataDuring");
                if (xa != null && !string.IsNullOrWhiteSpace(xa.Value))
                {
                    // DataDuring is stored as a comma list: "1,3,5" becomes [1, 3, 5], and empty
                    // entries are skipped.
                    CurrentPlan.DataDuring = xa.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x)).ToList();
                }
                else
                {
                    CurrentPlan.DataDuring = null;
                }
            }
        }

        /// <summary>
        /// 更新计划配置数据
        /// </summary>
        /// <param name="newParameterCopy"></param>
        /// <param name="save"></param>
        private void UpdatePlanParameter(IntelligentPlanning.CP.app.PlanParameter newParameterCopy, bool save = true)
        {

            lock (this)
            {
                System.Xml.Linq.XElement newParam = newParameterCopy.ToXml();
                IntelligentPlanning.CP.app.PlanParameter param = CurrentPlan.Parameters.FirstOrDefault(x => x.Name == newParameterCopy.Name);
                if (param != null)
                {
                    param.LoadXml(newParam);
                }
                else
                {
                    CurrentPlan.Parameters.Add(newParameterCopy.DeepClone());
                }
                // An existing PlanParameter element with the same name is replaced whole;
                // otherwise the element is appended to the root.
                System.Xml.Linq.XElement xparam = _dataPlanConfig.Elements(@"PlanParameter").FirstOrDefault(x => x.Attribute(@"Name").Value == newParameterCopy.Name);

                if (xparam != null)
                {
                    xparam.ReplaceWith(newParam);
                }
                else
                {
                    _dataPlanConfig.Add(newParam);
                }

                if (save)
                {
                    UpdatePlanConfig();
                }
            }
        }

        /// <summary>
        /// 删除计划配置数据
        /// </summary>
        /// <param name="parameterName">参数名称</param>
        private void DeletePlanParameter(string parameterName, bool save = true)
        {
            lock (this)
            {
                IntelligentPlanning.CP.app.PlanParameter param = CurrentPlan.Parameters.FirstOrDefault(x => x.Name == parameterName);
                if (param != null)
                {
                    CurrentPlan.Parameters.Remove(param);
                }
                System.Xml.Linq.XElement xparam = _dataPlanConfig.Elements(@"PlanParameter").FirstOrDefault(x => x.Attribute(@"Name").Value == parameterName);
                if (xparam != null)
                {
                    xparam.Remove();
                }
                if (save)
                {
                    UpdatePlanConfig();
                }
            }
        }
        /// <summary>
        /// The guard keeps each handler from being subscribed twice, which would run every save and
        /// plan run twice.
        /// </summary>
        private void AttachEvents()
        {
            if (_hasAttachEvents)
            {
                return;
            }
            comboBox1.SelectedValueChanged += new System.EventHandler(ComboBox1_SelectedValueChanged);
            numericUpDown1.ValueChanged += new System.EventHandler(NumericUpDown1_ValueChanged);
            numericUpDown2.ValueChanged += new System.EventHandler(NumericUpDown2_ValueChanged);
            checkBox1.CheckStateChanged += new System.EventHandler(CheckBox1_CheckStateChanged);
            _hasAttachEvents = true;
        }

        /// <summary>
        /// Switches the current parameter to the selected formula, clamps its count, records the
        /// choice in the config and reruns the plan.
        /// </summary>
        private void ComboBox1_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (_isISearch)
            {
                return;
            }
            IntelligentPlanning.CP.app.ListItemModel item = comboBox1.SelectedItem as IntelligentPlanning.CP.app.ListItemModel;
            // A null selection (for example after rebinding) selects the first formula again,
            // which raises this event once more.
            if (item == null)
            {
                comboBox1.SelectedItem = _parameters[0];
                return;
            }
            CurrentPlan.CurParameterCopy = ((IntelligentPlanning.CP.app.PlanParameter)item.Header).DeepClone();
            if (CurrentPlan.CurParameterCopy.DMSMCount > CurrentPlan.MaxDMSMCount)
            {
                CurrentPlan.CurParameterCopy.DMSMCount = CurrentPlan.MaxDMSMCount;
                UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
            }
            // The new copy already holds these values, so the numeric handlers that fire here
            // return early without saving or running.
            numericUpDown1.Value = (decimal)CurrentPlan.CurParameterCopy.DMSMCount;
            numericUpDown2.Value = (decimal)CurrentPlan.CurParameterCopy.PlanCycle;
            UpdatePlanConfig(true, "CurParameterCopy", CurrentPlan.CurParameterCopy.Name);
            _alert = true;
            ExecuteCurrentPlan(null, false);
        }
        private void CheckBox1_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (checkBox1.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                AllowQunFa = true;
            }
            else
            {
                AllowQunFa = false;
            }
        }


        private void NumericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            // Returns when the value already matches the copy, so programmatic updates do not save
            // or run twice. Otherwise the count is stored under the parameter's name and the plan
            // reruns.
            if (CurrentPlan.CurParameterCopy == null || CurrentPlan.CurParameterCopy.DMSMCount == ((int)numericUpDown1.Value))
            {
                return;
            }
            CurrentPlan.CurParameterCopy.DMSMCount = ((int)numericUpDown1.Value);
            UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
            _alert = true;
            ExecuteCurrentPlan(null, false);
        }
        private void NumericUpDown2_ValueChanged(object sender, System.EventArgs e)
        {
            // Same pattern for the cycle length: the new PlanCycle is saved to the stored
            // parameter of the same name and the plan reruns.
            if (CurrentPlan.CurParameterCopy == null || CurrentPlan.CurParameterCopy.PlanCycle == ((int)numericUpDown2.Value))
            {
                return;
            }
            CurrentPlan.CurParameterCopy.PlanCycle = ((int)numericUpDown2.Value);
            UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
            _alert = true;
            ExecuteCurrentPlan(null, false);
        }

        private void DetachEvents()
        {
            if (!_hasAttachEvents)
            {
                return;
            }
            comboBox1.SelectedValueChanged -= ComboBox1_SelectedValueChanged;
            numericUpDown1.ValueChanged -= NumericUpDown1_ValueChanged;
            numericUpDown2.ValueChanged -= NumericUpDown2_ValueChanged;
            checkBox1.CheckStateChanged -= CheckBox1_CheckStateChanged;
            _hasAttachEvents = false;
        }
        /// <summary>
        /// 创建新的计划数据条目
        /// </summary>
        /// <param name="data">计划数据</param>
        /// <returns></returns>
        private IntelligentPlanning.CP.app.ListItemModel NewPlanFormulaItemModel(IntelligentPlanning.CP.app.PlanParameter data)
        {
            return new IntelligentPlanning.CP.app.ListItemModel()
            {
                Icon = "/ssc;Component/Images/Formula.png",
                IconVisibility = System.Windows.Visibility.Visible,
                Header = data,
                CanExecuteCommand = true,
                Command = null
            };

        }
        /// <summary>
        /// 显示最近一期的开奖数据
        /// </summary>
        private void ShowLatestLotteryNumber()
        {
            // Only the reference to the client's draw list is taken; entries added to that list
            // later are seen by runs that use _dataSource.
            _dataSource = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource;
        }
        /// <summary>
        /// 计算连对连错等数据信息
        /// </summary>
        /// <param name="dmsmResult">连续计划数据</param>
        /// <param name="clycle">计划期数</param>
        public static IntelligentPlanning.CP.app.ObjectResult GetContinuationProperties(System.Collections.Generic.List<IntelligentPlanning.CP.app.DMSMResult> dmsmResult, int clycle)
        {
            IntelligentPlanning.CP.app.DMSMResult nextResult = dmsmResult[dmsmResult.Count - 1];
            IntelligentPlanning.CP.app.ObjectResult or = new IntelligentPlanning.CP.app.ObjectResult(0, null);
            or.Result = 1;
            int[] data = new int[4 + clycle];
            int curRight = 0; int curError = 0;


            try
            {
                foreach (IntelligentPlanning.CP.app.DMSMResult dmsmData in dmsmResult.Where(x => x.Result != -1))
                {
                    // 期数内的第几期
                    int s = dmsmData.ActualEndTermIndex.Value + 1;
                    if (dmsmData.Result > 0)
                    {
                        // A hit on the s-th draw of its cycle counts in data[3 + s]; with cycle 3,
                        // a hit on the second draw (ActualEndTermIndex 1) adds to data[5], shown
                        // as "第 2 期".
                        data[3 + s]++;
                    }
                    if (dmsmData.Result > 0)
                    {
                        curRight++;

                        // When a streak of the other kind ends, its length is folded into the
                        // maximum and kept as the "current" value. For H,H,M,H the result is [2,
                        // 1, 1, 0]: longest hit run 2, current hit run 1, longest miss run 1, no
                        // current miss run.
                        data[2] = Math.Max(data[2], curError);
                        data[3] = curError;
                        curError = 0;
                    }
                    else
                    {
                        curError++;

                        data[0] = Math.Max(data[0], curRight);
                        data[1] = curRight;
                        curRight = 0;
                    }

                }
            }
            catch (System.Exception ex)
            {
            }
            // The final streak is folded in after the loop, and this also runs when reading an
            // entry threw. One of data[1] and data[3] is then always 0.
            data[2] = Math.Max(data[2], curError);
            data[3] = curError;

            data[0] = Math.Max(data[0], curRight);
            data[1] = curRight;
            or.Data = data;
            return or;
        }
        /// <summary>
        /// 计算当前扩展型计划的期数
        /// </summary>
        /// <param name="startTerm">开始期数</param>
        /// <returns></returns>
        public static int GetLastSubClycleIndex(long startTerm)
        {

            var dataSource = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource;
            var terms = dataSource.Select(x => x.Term).ToList();
            if (terms.Count == 0)
            {
                return 1;
            }

            int startIndex = terms.IndexOf(startTerm);
            if (startIndex == -1)
            {
                return 1;
            }


            return terms.Count - startIndex + 1;
        }
        /// <summary>
        /// 指定计划参数执行计划，调用此方法将显示计划相应的数据，请勿调用此函数执行组号
        /// </summary>
        /// <param name="plan">需要执行的计划</param>
        /// <param name="planParameter">需要执行的计划参数</param>
        /// <param name="lotteryDataSource">计划数据来源</param>
        /// <param name="planDataCount">计划个数</param>
        /// <param name="resetDataCounting">是否将计划计数归零</param>
        /// <returns>计划数据集合，为null则执行失败</returns>
        public static System.Collections.Generic.List<IntelligentPlanning.CP.app.DMSMResult> ExecutePlan(IntelligentPlanning.CP.app.IDataPlan plan, IntelligentPlanning.CP.app.PlanParameter planParameter, System.Collections.Generic.List<IntelligentPlanning.CP.app.LotteryData> lotteryDataSource, int planDataCount, bool resetDataCounting = false)
        {
            if (plan == null)
            {
                return null;
            }
            if (planParameter == null)
            {
                return null;
            }
            int sourceCount = lotteryDataSource.Count;
            IntelligentPlanning.CP.app.LotteryData startData;
            // With fewer draws than planDataCount the run starts at the second draw, and since
            // sourceCount - i never exceeds planDataCount there, every cycle is listed.
            if (sourceCount < planDataCount)
            {
                if (sourceCount <= 0)
                {
                    return null;
                }
                startData = lotteryDataSource[1];
            }
            else if (planParameter.LatestStartTerm == 0 || resetDataCounting)
            {
                startData = lotteryDataSource[sourceCount - planDataCount];
            }
            else
            {
                startData = lotteryDataSource.FirstOrDefault(x => x.Term == planParameter.LatestStartTerm);
                if (startData == null)
                {
                    startData = lotteryDataSource[sourceCount - planDataCount];
                }
            }
            int startIndex = lotteryDataSource.IndexOf(startData);
            if (startIndex == -1)
            {
                return null;
            }
            else
            {
                // Starting at the very first draw skips ahead one cycle length; with PlanCycle 3
                // the loop begins at index 3.
                if (startIndex == 0)
                {
                    //从第二期的起点开始执行
                    startIndex += planParameter.PlanCycle;
                }
                long latestStartTerm = 0;
                System.Collections.Generic.List<IntelligentPlanning.CP.app.DMSMResult> dmsmResultList = new System.Collections.Generic.List<IntelligentPlanning.CP.app.DMSMResult>();
                IntelligentPlanning.CP.app.LotteryData nowDataSource = null;
                IntelligentPlanning.CP.app.DMSMResult nowPlanData = null;
                IntelligentPlanning.CP.app.ObjectResult checkResult = new IntelligentPlanning.CP.app.ObjectResult(0, null);
                int dataIndex = -1;
                // The loop runs one step past the data: at i == sourceCount it moves to the last
                // draw's NextData, the upcoming draw. That step can open a new cycle but is never
                // checked, so that cycle stays open.
                for (int i = startIndex; i <= sourceCount; i++)
                {
                    if (i < sourceCount)
                    {
                        nowDataSource = lotteryDataSource[i];
                    }
                    else
                    {
                        nowDataSource = nowDataSource.NextData;
                    }
                    dataIndex++;

                    // A new cycle opens at the first draw and after every finished one (Result not
                    // -1). Its forecast comes from GetDMSM on the draw before its first draw, and
                    // its EndTerm is PlanCycle - 1 terms after its start.
                    if (nowPlanData == null || nowPlanData.Result != -1)
                    {
                        checkResult.Result = 0;
                        dataIndex = 0;
                        nowPlanData = new IntelligentPlanning.CP.app.DMSMResult()
                        {
                            StartTerm = nowDataSource.Term,
                            EndTerm = Convert.ToInt64(IntelligentPlanning.CP.app.CoreApp.Current.CurrentLotteryInfo.GetNextDataTerm(nowDataSource.Term.ToString(), planParameter.PlanCycle - 1)),
                            Data = plan.GetDMSM(nowDataSource.PrevData, planParameter)
                        };

                        // Only cycles starting within the last planDataCount draws are listed:
                        // with 100 draws and N 20, starts at indexes 80 to 100. Earlier cycles are
                        // replayed only to keep the boundaries aligned.
                        if (sourceCount - i <= planDataCount)
                        {
                            //记录最近一个计划的起点
                            if (latestStartTerm == 0)
                            {
                                latestStartTerm = nowDataSource.Term;
                            }

                            dmsmResultList.Add(nowPlanData);
                        }
                    }

                    if (i < sourceCount)
                    {
                        // A hit closes the cycle at this draw and records the actual end term, the
                        // position inside the cycle and the draw data. For cycle 3 starting at d10
                        // with a miss at d10 and a hit at d11, the index is 1 and the next cycle
                        // opens at d12.
                        checkResult = plan.CheckDMSMCorrection(nowDataSource, nowPlanData.Data);
                        if (checkResult.Result > 0)
                        {
                            nowPlanData.Result = checkResult.Result;
                            nowPlanData.ActualEndTerm = nowDataSource.Term;
                            nowPlanData.ActualEndTermIndex = dataIndex;
                            nowPlanData.ActualEndData = checkResult.Data.ToString();

                            //前二组选复式，后二组选复式期中重复则判零
                            if (plan.Name.Contains("前二组选复式"))
                            {
                                if (StatRepeat(nowDataSource.DataString.Replace(" ", "").Substring(0, 2).ToCharArray()))
                                    nowPlanData.Result = 0;
                            }
                            // Positions 3-4 of the draw with spaces removed are checked: "1 2 3 4
                            // 4" becomes "12344", whose "44" repeats, so the hit counts as 0.
                            if (plan.Name.Contains("后二组选复式"))
                            {
                                if (StatRepeat(nowDataSource.DataString.Replace(" ", "").Substring(3, 2).ToCharArray()))
                                    nowPlanData.Result = 0;
                            }
                        }
                        else if (dataIndex == planParameter.PlanCycle - 1)
                        {
                            nowPlanData.Result = 0;
                            nowPlanData.ActualEndTerm = nowDataSource.Term;
                            nowPlanData.ActualEndTermIndex = dataIndex;
                            nowPlanData.ActualEndData = checkResult.Data.ToString();
                        }
                    }
                }
                // Only the first listed cycle start is stored; if no cycle fell in the window, 0
                // is stored, so the next run starts from the window again.
                planParameter.LatestStartTerm = latestStartTerm;
                return dmsmResultList;
            }
        }
        /// <summary>
        /// Returns true when any character occurs more than once, by comparing every pair; "12"
        /// gives false and "44" gives true.
        /// </summary>
        private static bool StatRepeat(char[] strs)
        {
            for (int i = 1; i < strs.Length; ++i)
                for (int j = 0; j < i; ++j)
                {
                    if (strs[j] == strs[i])
                        return true;
                }
            return false;
        }
        /// <summary>
        /// Lets the user restrict the plan's data range. With nothing saved yet, every key of
        /// SourceDataDuring starts selected, and a null dialog result means cancel.
        /// </summary>
        private void btn_Sx_Click(object sender, EventArgs e)
        {
            System.Collections.Generic.List<int> selectedNumberList = CurrentPlan.DataDuring;
            if (selectedNumberList == null)
            {
                selectedNumberList = new System.Collections.Generic.List<int>(CurrentPlan.SourceDataDuring.Keys);

            }
            System.Collections.Generic.List<int> dataDuring = GSSX.ShowNumberSelectDaliog(CurrentPlan.SourceDataDuring, selectedNumberList, CurrentPlan.Description, 2, null, "选择" + CurrentPlan.Name + "数据范围");
            if (dataDuring != null)
            {
                // Events are detached because lowering numericUpDown1.Maximum can clamp its value,
                // and that change must not run the normal save-and-run handler. The count is then
                // clamped, saved and shown explicitly.
                DetachEvents();
                UpdatePlanConfig(true, "DataDuring", dataDuring.ToSplitString(","));
                CurrentPlan.DataDuring = dataDuring;
                numericUpDown1.Maximum = CurrentPlan.MaxDMSMCount;
                if (CurrentPlan.CurParameterCopy.DMSMCount > CurrentPlan.MaxDMSMCount)
                {
                    CurrentPlan.CurParameterCopy.DMSMCount = CurrentPlan.MaxDMSMCount;
                    UpdatePlanParameter(CurrentPlan.CurParameterCopy, true);
                    numericUpDown1.Value = CurrentPlan.CurParameterCopy.DMSMCount;
                }
                AttachEvents();
                ExecuteCurrentPlan(null, false);
            }
        }
        /// <summary>
        /// A single plan-outer window is shared through the static GSJH.planOuter; a second click
        /// brings the existing one to the front.
        /// </summary>
        private void btn_Wj_Click(object sender, EventArgs e)
        {
            if (GSJH.planOuter == null)
            {
                GSJH.planOuter = new PlanOuter(DataPlan);
                GSJH.planOuter.Show();
            }
            else
            {
                GSJH.planOuter.Activate();
            }
        }
        /// <summary>
        /// Copies the current forecast text; nothing is copied before a view has set opencode. A
        /// clipboard held by another program raises the exception handled below.
        /// </summary>
        private void btn_CopyCode_Click(object sender, EventArgs e)
        {
            if (opencode == "") return;
            try
            {
                System.Windows.Forms.Clipboard.SetDataObject(opencode);
                System.Windows.Forms.MessageBox.Show("复制成功");
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("复制失败：剪贴板被其他线程或应用程序占用。");
            }
        }
        private void btn_selectNewPlan_Click(object sender, EventArgs e)
        {
            ISearchCurrentPlanFormula();
        }

        /// <summary>
        /// Saves the current working copy (including an unsaved modulus) under a new name,
        /// "&lt;name&gt;_New" by default, and makes it current. Reselecting it in the combo box
        /// then reruns the plan through the selection handler.
        /// </summary>
        private void btn_CopyPlan_Click(object sender, EventArgs e)
        {
            if (CurrentPlan == null || CurrentPlan.CurParameterCopy == null)
            {
                return;
            }
            string fName = GSName.Show(CurrentPlan.CurParameterCopy.Name + "_New");
            if (string.IsNullOrWhiteSpace(fName))
            {
                return;
            }
            fName = fName.Trim();

            IntelligentPlanning.CP.app.PlanParameter newParam = CurrentPlan.CurParameterCopy.DeepClone();
            newParam.Name = fName;
            // A clashing name overwrites the stored parameter only after OK; its combo item
            // already exists, so nothing is added.
            if (CurrentPlan.Parameters.Count(x => x.Name == fName) != 0)
            {
                if (System.Windows.Forms.MessageBox.Show("已经存在使用此名称的公式，确定要覆盖保存吗？", "公式名称提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    return;
                }
                UpdatePlanParameter(newParam, true);
            }
            else
            {
                UpdatePlanParameter(newParam, true);
                _parameters.Add(NewPlanFormulaItemModel(CurrentPlan.Parameters.FirstOrDefault(x => x.Name == fName)));
            }
            CurrentPlan.CurParameterCopy = newParam;
            comboBox1.DataSource = null;
            comboBox1.DataSource = _parameters;
            comboBox1.SelectedItem = _parameters.FirstOrDefault(x => (x.Header as IntelligentPlanning.CP.app.PlanParameter).Name == fName);
        }

        /// <summary>
        /// After the modal list closes, every parameter is written back to the XML and the file is
        /// saved once with the last. Then the combo box is rebound and the first formula selected.
        /// </summary>
        private void btn_showAllPlan_Click(object sender, EventArgs e)
        {
            _planParamViewWindow = new GSAll(CurrentPlan, PlanDataCount);
            _planParamViewWindow.OnDeleteParameters += new System.EventHandler<IntelligentPlanning.CP.app.CSEventArgs>(_planParamViewWindow_OnDeleteParameters);
            _planParamViewWindow.ShowDialog();

            for (int i = 0; i < CurrentPlan.Parameters.Count; i++)
            {
                IntelligentPlanning.CP.app.PlanParameter param = CurrentPlan.Parameters[i];
                UpdatePlanParameter(param, i == CurrentPlan.Parameters.Count - 1);
            }
            comboBox1.DataSource = null;
            // The binding does not follow the ObservableCollection, so it re-reads the list after deletions.
            ((CurrencyManager)comboBox1.BindingContext[_parameters]).Refresh();
            comboBox1.DataSource = _parameters;
            // Selecting index 0 runs the plan with the first formula through the selection handler
            // when the selection actually changes.
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// The second-to-last column is the Result column. Text containing 中 is shown in blue, and
        /// exactly 挂 in red.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == dataGridView1.ColumnCount - 2)
            {
                if (e.Value.ToString().Contains("中"))
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
                }
                if (e.Value.Equals("挂"))
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                }
            }
        }
        #region 设计器生成的代码
        /// <summary>
        /// Standard designer disposal of the component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. numericUpDown1 starts with range 1 to 999999 (narrowed to the plan's
        /// min and max count later), numericUpDown2 allows cycles 1 to 200, and the grid is
        /// read-only, full-row-select and bound to PlanResultView through each column's
        /// DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GS));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.btn_Sx = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btn_selectNewPlan = new System.Windows.Forms.Button();
            this.btn_CopyPlan = new System.Windows.Forms.Button();
            this.btn_showAllPlan = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btn_Copy = new System.Windows.Forms.Button();
            this.btn_Wj = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TermDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndTerm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "公式";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(38, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(82, 20);
            this.comboBox1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(126, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "定码个数";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(185, 7);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown1.TabIndex = 4;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(231, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "计划周期";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(290, 7);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(43, 21);
            this.numericUpDown2.TabIndex = 6;
            this.numericUpDown2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_Sx
            // 
            this.btn_Sx.Location = new System.Drawing.Point(339, 7);
            this.btn_Sx.Name = "btn_Sx";
            this.btn_Sx.Size = new System.Drawing.Size(75, 23);
            this.btn_Sx.TabIndex = 7;
            this.btn_Sx.Text = "数据筛选";
            this.btn_Sx.UseVisualStyleBackColor = true;
            this.btn_Sx.Click += new System.EventHandler(this.btn_Sx_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(420, 11);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "允许群发";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btn_selectNewPlan
            // 
            this.btn_selectNewPlan.Location = new System.Drawing.Point(488, 7);
            this.btn_selectNewPlan.Name = "btn_selectNewPlan";
            this.btn_selectNewPlan.Size = new System.Drawing.Size(82, 23);
            this.btn_selectNewPlan.TabIndex = 9;
            this.btn_selectNewPlan.Text = "搜索新公式";
            this.btn_selectNewPlan.UseVisualStyleBackColor = true;
            this.btn_selectNewPlan.Click += new System.EventHandler(this.btn_selectNewPlan_Click);
            // 
            // btn_CopyPlan
            // 
            this.btn_CopyPlan.Location = new System.Drawing.Point(576, 7);
            this.btn_CopyPlan.Name = "btn_CopyPlan";
            this.btn_CopyPlan.Size = new System.Drawing.Size(97, 23);
            this.btn_CopyPlan.TabIndex = 10;
            this.btn_CopyPlan.Text = "复制当前公式";
            this.btn_CopyPlan.UseVisualStyleBackColor = true;
            this.btn_CopyPlan.Click += new System.EventHandler(this.btn_CopyPlan_Click);
            // 
            // btn_showAllPlan
            // 
            this.btn_showAllPlan.Location = new System.Drawing.Point(679, 7);
            this.btn_showAllPlan.Name = "btn_showAllPlan";
            this.btn_showAllPlan.Size = new System.Drawing.Size(91, 23);
            this.btn_showAllPlan.TabIndex = 11;
            this.btn_showAllPlan.Text = "显示所有公式";
            this.btn_showAllPlan.UseVisualStyleBackColor = true;
            this.btn_showAllPlan.Click += new System.EventHandler(this.btn_showAllPlan_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TermDuration,
            this.EndTerm,
            this.Result,
            this.Data});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.Location = new System.Drawing.Point(3, 36);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(585, 316);
            this.dataGridView1.TabIndex = 14;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 355);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 378);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "label5";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(591, 91);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(175, 261);
            this.textBox1.TabIndex = 17;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.Location = new System.Drawing.Point(591, 64);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(175, 21);
            this.textBox2.TabIndex = 18;
            // 
            // btn_Copy
            // 
            this.btn_Copy.Location = new System.Drawing.Point(598, 35);
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Size = new System.Drawing.Size(75, 23);
            this.btn_Copy.TabIndex = 19;
            this.btn_Copy.Text = "复制号码";
            this.btn_Copy.UseVisualStyleBackColor = true;
            this.btn_Copy.Click += new System.EventHandler(this.btn_CopyCode_Click);
            // 
            // btn_Wj
            // 
            this.btn_Wj.Location = new System.Drawing.Point(688, 35);
            this.btn_Wj.Name = "btn_Wj";
            this.btn_Wj.Size = new System.Drawing.Size(75, 23);
            this.btn_Wj.TabIndex = 20;
            this.btn_Wj.Text = "计划外接";
            this.btn_Wj.UseVisualStyleBackColor = true;
            this.btn_Wj.Click += new System.EventHandler(this.btn_Wj_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 402);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "label6";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "TermDuration";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "计划期间";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "EndTerm";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn2.FillWeight = 150F;
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "最终截至";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Result";
            this.dataGridViewTextBoxColumn3.FillWeight = 80F;
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "计划结果";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Data";
            this.dataGridViewTextBoxColumn4.FillWeight = 350F;
            this.dataGridViewTextBoxColumn4.Frozen = true;
            this.dataGridViewTextBoxColumn4.HeaderText = "预测值";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 350;
            // 
            // TermDuration
            // 
            this.TermDuration.DataPropertyName = "TermDuration";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TermDuration.DefaultCellStyle = dataGridViewCellStyle8;
            this.TermDuration.Frozen = true;
            this.TermDuration.HeaderText = "计划期间";
            this.TermDuration.Name = "TermDuration";
            this.TermDuration.ReadOnly = true;
            // 
            // EndTerm
            // 
            this.EndTerm.DataPropertyName = "EndTerm";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EndTerm.DefaultCellStyle = dataGridViewCellStyle9;
            this.EndTerm.FillWeight = 150F;
            this.EndTerm.Frozen = true;
            this.EndTerm.HeaderText = "最终截至";
            this.EndTerm.Name = "EndTerm";
            this.EndTerm.ReadOnly = true;
            this.EndTerm.Width = 150;
            // 
            // Result
            // 
            this.Result.DataPropertyName = "Result";
            this.Result.FillWeight = 80F;
            this.Result.Frozen = true;
            this.Result.HeaderText = "计划结果";
            this.Result.Name = "Result";
            this.Result.ReadOnly = true;
            this.Result.Width = 80;
            // 
            // Data
            // 
            this.Data.DataPropertyName = "Data";
            this.Data.FillWeight = 350F;
            this.Data.Frozen = true;
            this.Data.HeaderText = "预测值";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.Width = 220;
            // 
            // GS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(775, 420);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_Wj);
            this.Controls.Add(this.btn_Copy);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_showAllPlan);
            this.Controls.Add(this.btn_CopyPlan);
            this.Controls.Add(this.btn_selectNewPlan);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btn_Sx);
            this.Controls.Add(this.numericUpDown2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GS";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// comboBox1 lists the formulas, numericUpDown1 holds the code count, numericUpDown2 the
        /// plan cycle and checkBox1 AllowQunFa; their events are hooked only by AttachEvents.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Button btn_Sx;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btn_selectNewPlan;
        private System.Windows.Forms.Button btn_CopyPlan;
        private System.Windows.Forms.Button btn_showAllPlan;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// textBox1 receives the expanded groups or the stored forecast text, and textBox2 the
        /// selected position names, both from OnExecGroupCompleted.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button btn_Copy;
        private System.Windows.Forms.Button btn_Wj;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// These four columns make up the grid and bind to PlanResultView's TermDuration, EndTerm,
        /// Result and Data; Result is the column colored in CellFormatting.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn TermDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndTerm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Result;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        #endregion
    }
}
