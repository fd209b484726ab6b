/*
 * Runs a dialog that searches for formula coefficients for the current plan and keeps the ones
 * that pass the enabled filters. The constructor restores every filter from the user settings node
 * GSSelect, and the closing handler writes them back. StartSearch reads the filters on the UI
 * thread, then runs a BackgroundWorker loop. Each pass calls ResetModulus on a deep copy of the
 * plan's parameters, runs the plan with GS.ExecutePlan and tests the result. Each match is posted
 * back with BeginInvoke into _planStateInfoList, and UpdateUI rebinds the grid and the value tally
 * once the search stops. Chosen rows reach listeners as deep clones through the OnAddPlanParameter
 * and OnAddPlanParameters events.
 */
namespace IntelligentPlanning
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
	using System.Windows.Data;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;

	using IntelligentPlanning.CP.app;
	using IntelligentPlanning.CP.core;



	/// <summary>
	/// 计划搜索
	/// </summary>
	public class GSSelect : Form
	{
		/// <summary>
		/// Every stored filter value, logic index and checkbox state is read and written under this
		/// settings node.
		/// </summary>
		private const string SETTING_NODE_NAME = "GSSelect";
		/// <summary>
		/// True while a search loop may keep running. StartSearch sets it; StopSearch, the closing
		/// handler and the worker clear it, the worker doing so once the target count is reached.
		/// UpdateUI uses it to pick between the searching layout and the results layout.
		/// </summary>
		public bool _gonoISearch;
		// Each search gets its own number; a worker whose number is no longer current stops.
		private int _searchRun;
		/// <summary>
		/// Starts false, so the add button stays disabled until a search has reached its target
		/// count.
		/// </summary>
		public System.Nullable<bool> _iSearchSuc = new System.Nullable<bool>(false);

        public IDataPlan CurrentPlan
        {
            get;
            set;
        }

        /// <summary>
        /// Replaced with the client's current DataSource at each StartSearch, so a search sees data
        /// that changed after the dialog opened.
        /// </summary>
        public List<LotteryData> _dataSource;
        /// <summary>
        /// Passed to the dialog and forwarded to GS.ExecutePlan on every pass; it also caps the
        /// completed-cycle editor.
        /// </summary>
        public int _planDataCount;
        /// <summary>
        /// Rows are added only on the UI thread, inside a BeginInvoke callback. The worker locks
        /// the list while it checks for duplicate coefficient strings.
        /// </summary>
        public ObservableCollection<PlanStateInfo> _planStateInfoList = new ObservableCollection<PlanStateInfo>();
        /// <summary>
        /// In this file, used only to clear its sort descriptions when UpdateUI runs during a
        /// search.
        /// </summary>
        private ListCollectionView _planStateInfoListView;

        //需要外部获取的公式新对象
        public PlanParameter NewPlanParameter { get; private set; }


		/// <summary>
		/// Controls are created first, because the settings below fire the designer's
		/// CheckStateChanged handlers. Setting a checkbox to true enables its editor and logic
		/// combo, which the designer leaves disabled.
		/// </summary>
		public GSSelect(IDataPlan plan, int planDataCount)
		{
			InitializeComponent();

            // For a ServiceState above 2 or below 0, the search count may reach 100000. Otherwise
            // the editor keeps the NumericUpDown default maximum of 100.
            if (CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.ServiceState > 2
                || CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.ServiceState < 0)
            {
                NumberEditor_PSearchCount.Maximum = 100000;
            }

            _planDataCount = planDataCount;
			// The maximum is set before the saved cycle count is loaded, so the Math.Min clamp
			// below has the right bound.
			NumberEditor_ClycleCount.Maximum = planDataCount;

			// The logic indexes follow the combo items "=", "<=", ">=" (0, 1, 2). The defaults are
			// ">=" for accuracy, cycles, remaining terms and both right streaks, and "<=" for both
			// error streaks.
			ComboBox_Correction_Logic.SelectedIndex = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<int>("ComboBox_Correction_Logic", 2, SETTING_NODE_NAME);
			ComboBox_ClycleCount_Logic.SelectedIndex = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<int>("ComboBox_ClycleCount_Logic", 2, SETTING_NODE_NAME);
			ComboBox_RemainTermCount_Logic.SelectedIndex = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<int>("ComboBox_RemainTermCount_Logic", 2, SETTING_NODE_NAME);
			ComboBox_MaxError_Logic.SelectedIndex = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<int>("ComboBox_MaxError_Logic", 1, SETTING_NODE_NAME);
			ComboBox_MaxRight_Logic.SelectedIndex = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<int>("ComboBox_MaxRight_Logic", 2, SETTING_NODE_NAME);
			ComboBox_CurError_Logic.SelectedIndex = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<int>("ComboBox_CurError_Logic", 1, SETTING_NODE_NAME);
			ComboBox_CurRight_Logic.SelectedIndex = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<int>("ComboBox_CurRight_Logic", 2, SETTING_NODE_NAME);

            NumberEditor_PSearchCount.Value = (decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("PSearchCount", 10, SETTING_NODE_NAME);
			// A count saved under a plan with more draws is cut to this plan's maximum.
			NumberEditor_ClycleCount.Value = Math.Min((decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("ClycleCount", 0, SETTING_NODE_NAME), NumberEditor_ClycleCount.Maximum);
			NumberEditor_Correction.Value = (decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("Correction", 0, SETTING_NODE_NAME);
			NumberEditor_RemainTermCount.Value = (decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("RemainTermCount", 1, SETTING_NODE_NAME);
			NumberEditor_MaxError.Value = (decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("MaxError", 3, SETTING_NODE_NAME);
			NumberEditor_MaxRight.Value = (decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("MaxRight", 3, SETTING_NODE_NAME);
			NumberEditor_CurError.Value = (decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("CurError", 0, SETTING_NODE_NAME);
			NumberEditor_CurRight.Value = (decimal)CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<double>("CurRight", 0, SETTING_NODE_NAME);


			CheckBox_Correction.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_Correction", false, SETTING_NODE_NAME);
			CheckBox_ClycleCount.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_ClycleCount", false, SETTING_NODE_NAME);
			CheckBox_RemainTermCount.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_RemainTermCount", false, SETTING_NODE_NAME);
			CheckBox_MaxError.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_MaxError", false, SETTING_NODE_NAME);
			CheckBox_MaxRight.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_MaxRight", false, SETTING_NODE_NAME);
			CheckBox_CurError.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_CurError", false, SETTING_NODE_NAME);
			CheckBox_CurRight.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_CurRight", false, SETTING_NODE_NAME);

			// Setting this fires CheckBox_ShowParam_CheckStateChanged, which shows or hides grid
			// column 0 (the coefficient string).
			CheckBox_ShowParam.Checked = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<bool>("CheckBox_ShowParam", false, SETTING_NODE_NAME);

			CurrentPlan = plan;
            if (CurrentPlan != null)
            {
                // Lowering the maximum to the plan's cycle length also pulls a larger loaded
                // remaining-term value down to PlanCycle. For example, a saved 8 with PlanCycle 5
                // becomes 5.
                NumberEditor_RemainTermCount.Maximum = CurrentPlan.CurParameterCopy.PlanCycle;
            }

			LoadColumnOrder();

            // Without a plan the whole form is disabled, so no search can start.
            this.Enabled = CurrentPlan != null;

            _dataSource = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource;;

			_planStateInfoListView = CollectionViewSource.GetDefaultView(_planStateInfoList) as ListCollectionView;
		}

        /// <summary>
        /// Raised on a grid double-click with one deep-cloned parameter. A handler that leaves
        /// Param[0] non-null is taken as having accepted it.
        /// </summary>
        public event EventHandler<CSEventArgs> OnAddPlanParameter;
        /// <summary>
        /// Raised by the add button with deep clones of every selected row's parameter.
        /// </summary>
        public event EventHandler<CSEventArgs> OnAddPlanParameters;

        



        /// <summary>
        /// Settings are saved only when the close is not cancelled. Numbers are stored as the
        /// editors' text and read back as double by the constructor. Combos are stored as
        /// SelectedIndex, and checkboxes as their Checked text.
        /// </summary>
        private void GSSelect_FormClosing(object sender, FormClosingEventArgs e)
		{
			base.OnClosing(e);
			if (e.Cancel == true)
			{

			}
			else
			{
				// A search still running stops with the dialog.
				_gonoISearch = false;
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("PSearchCount", NumberEditor_PSearchCount.Text, SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("Correction", NumberEditor_Correction.Text, SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ClycleCount", NumberEditor_ClycleCount.Text, SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("RemainTermCount", NumberEditor_RemainTermCount.Text, SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("MaxError", NumberEditor_MaxError.Text, SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("MaxRight", NumberEditor_MaxRight.Text, SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CurError", NumberEditor_CurError.Text, SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CurRight", NumberEditor_CurRight.Text, SETTING_NODE_NAME);


				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ComboBox_Correction_Logic", ComboBox_Correction_Logic.SelectedIndex.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ComboBox_ClycleCount_Logic", ComboBox_ClycleCount_Logic.SelectedIndex.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ComboBox_RemainTermCount_Logic", ComboBox_RemainTermCount_Logic.SelectedIndex.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ComboBox_MaxError_Logic", ComboBox_MaxError_Logic.SelectedIndex.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ComboBox_MaxRight_Logic", ComboBox_MaxRight_Logic.SelectedIndex.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ComboBox_CurError_Logic", ComboBox_CurError_Logic.SelectedIndex.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("ComboBox_CurRight_Logic", ComboBox_CurRight_Logic.SelectedIndex.ToString(), SETTING_NODE_NAME);

				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_Correction", CheckBox_Correction.Checked.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_ClycleCount", CheckBox_ClycleCount.Checked.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_RemainTermCount", CheckBox_RemainTermCount.Checked.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_MaxError", CheckBox_MaxError.Checked.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_MaxRight", CheckBox_MaxRight.Checked.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_CurError", CheckBox_CurError.Checked.ToString(), SETTING_NODE_NAME);
				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_CurRight", CheckBox_CurRight.Checked.ToString(), SETTING_NODE_NAME);

				CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.SetAttributeValue("CheckBox_ShowParam", CheckBox_ShowParam.Checked.ToString(), SETTING_NODE_NAME);
            }
		}


		/// <summary>
		/// 开始搜索
		/// </summary>
		private void StartSearch()
		{

            // Returns silently when there is no data, leaving the UI in its previous state.
            _dataSource = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource;
			
			if (_dataSource.Count == 0)
			{
				return;
			}

			// The worker loop runs while _gonoISearch is set and no newer search has started;
			// _iSearchSuc stays null while a search runs, becomes true when enough formulas are
			// found and false when stopped by hand.
			int searchRun = ++_searchRun;
			_gonoISearch = true;
            _iSearchSuc = null;
            // The previous results are cleared before UpdateUI runs. With _gonoISearch already
            // true, UpdateUI unbinds the grid and disables the filters and the add button.
            _planStateInfoList.Clear();
            UpdateUI();
			// Each filter stays null unless its checkbox is checked, and null makes the worker
			// skip that test. All values and logic indexes are read here on the UI thread, because
			// the worker must not touch controls.
			float? correction = null;
			int correctionLogic = ComboBox_Correction_Logic.SelectedIndex;
			int? clycleCount = null;
			int clycleCountLogic = ComboBox_ClycleCount_Logic.SelectedIndex;
			int? remainTermCount = null;
			int remainTermCountLogic = ComboBox_RemainTermCount_Logic.SelectedIndex;
			float? maxError = null;
			int maxErrorLogic = ComboBox_MaxError_Logic.SelectedIndex;
			float? curError = null;
			int curErrorLogic = ComboBox_CurError_Logic.SelectedIndex;
			float? maxRight = null;
			int maxRightLogic = ComboBox_MaxRight_Logic.SelectedIndex;
			float? curRight = null;
			int curRightLogic = ComboBox_CurRight_Logic.SelectedIndex;
			int maxPCount = (int)NumberEditor_PSearchCount.Value;
			if (CheckBox_Correction.Checked == true)
			{
				// The editor holds a percentage, so 60 becomes 0.6, comparable with the ratio
				// computed per formula.
				correction = (float)NumberEditor_Correction.Value / 100;
			}
			if (CheckBox_ClycleCount.Checked == true)
			{
				clycleCount = (int)NumberEditor_ClycleCount.Value;
			}
			if (CheckBox_RemainTermCount.Checked == true)
			{
				remainTermCount = (int)NumberEditor_RemainTermCount.Value;
			}
			if (CheckBox_MaxError.Checked == true)
			{
				maxError = (float)NumberEditor_MaxError.Value;
			}
			if (CheckBox_CurError.Checked == true)
			{
				curError = (float)NumberEditor_CurError.Value;
			}
			if (CheckBox_MaxRight.Checked == true)
			{
				maxRight = (float)NumberEditor_MaxRight.Value;
			}
			if (CheckBox_CurRight.Checked == true)
			{
				curRight = (float)NumberEditor_CurRight.Value;
			}

			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += (s, ex) =>
			{
                // Locking the form makes a new search's worker wait until an older worker has left
                // its loop. The older worker leaves on its next check, because its searchRun no
                // longer matches.
                lock (this)
                {
                    if (CurrentPlan == null)
                    {
                        return;
                    }
                    // p is one working copy that is re-randomised on every pass. Each accepted
                    // result gets its own clone further down.
                    PlanParameter p = CurrentPlan.CurParameterCopy.DeepClone();
                    int pCount = 0;
                    while (_gonoISearch && searchRun == _searchRun)
                    {
                        p.ResetModulus();
                        lock (_planStateInfoList)
                        {
                            string curModulusString = p.GetModulusString();
                            // A coefficient string already in the result list is skipped, so the
                            // same formula is never listed twice. The continue skips the whole
                            // evaluation.
                            if (_planStateInfoList.FirstOrDefault(x => x.ModulusString == curModulusString) != null)
                            {
                                continue;
                            }
                        }
                        List<DMSMResult> dmsmResultList = GS.ExecutePlan(CurrentPlan,
                            p,
                            _dataSource,
                            _planDataCount, false);

                        // The last entry is taken as the pending next result, so it is left out of
                        // the completed-cycle count below.
                        var nextResult = dmsmResultList[dmsmResultList.Count - 1];

                        // Accuracy is the number of results above 0 divided by the number of
                        // results other than -1. For example, 6 hits among 9 settled results gives
                        // 0.667. If no result is settled, the ratio is NaN, and every comparison
                        // with it is false.
                        float planCorrection = (float)(dmsmResultList.Where(x => x.Result > 0).Count()) / (dmsmResultList.Where(x => x.Result != -1).Count());
                        // The cheaper accuracy and cycle-count tests run before
                        // GS.GetContinuationProperties is called.
                        if ((correction == null || CompareValue(planCorrection, correction.Value, correctionLogic))
                            && (clycleCount == null || CompareValue(dmsmResultList.Count - 1, clycleCount.Value, clycleCountLogic)))
                        {
                            // The array layout is shown by its use below: [0] max right streak,
                            // [1] current right streak, [2] max error streak, [3] current error
                            // streak.
                            var vs = GS.GetContinuationProperties(dmsmResultList, p.PlanCycle).Data as int[];
                            // Each int from vs is widened to float, so these calls use the float
                            // overload of CompareValue.
                            if ((maxError == null || CompareValue(vs[2], maxError.Value, maxErrorLogic))
                                        && (curError == null || CompareValue(vs[3], curError.Value, curErrorLogic))
                                        && (maxRight == null || CompareValue(vs[0], maxRight.Value, maxRightLogic))
                                        && (curRight == null || CompareValue(vs[1], curRight.Value, curRightLogic))
                                        )
                            {
                                // For example, PlanCycle 5 with a last sub-cycle index of 2 leaves
                                // 5 - 2 + 1 = 4 terms.
                                int remainCount = p.PlanCycle - GS.GetLastSubClycleIndex(nextResult.StartTerm) + 1;
                                if (remainTermCount == null || CompareValue(remainCount, remainTermCount.Value, remainTermCountLogic))
                                {
                                    // With a target of 10, the tenth match sets the success flag
                                    // and clears the run flag; that match is still added and the
                                    // loop then ends. A target of 0 ends the search at the first
                                    // match.
                                    if (++pCount >= maxPCount)
                                    {
                                        _iSearchSuc = true;
                                        _gonoISearch = false;
                                    }
                                    //合乎条件后加入
                                    PlanParameter pClone = p.DeepClone();

                                    // BeginInvoke moves the add onto the UI thread, since the
                                    // collection and the controls belong to it. The grid and
                                    // filters stay disabled while results keep arriving.
                                    BeginInvoke(new Action(() =>
                                    {
                                        var state = new PlanStateInfo()
                                        {
                                            Parameter = pClone,
                                            RemainTermCount = remainCount,
                                            Correction = planCorrection,//计划中符合的数据量/计划中所有数据量
                                            ClycleCount = dmsmResultList.Count - 1,
                                            MaxError = vs[2],
                                            CurError = vs[3],
                                            MaxRight = vs[0],
                                            CurRight = vs[1],
                                            DMSMResultData = nextResult,
                                            NextData = nextResult.GetDMSMForecastString()
                                        };

                                        lock (_planStateInfoList)
                                        {
                                            _planStateInfoList.Add(state);
                                            DataGrid_Main.Enabled = false;
                                            groupBox1.Enabled = false;
                                            label10.Text = "计划搜索中，可停止搜索...";
                                        }
                                    }));
                                }
                            }
                        }
                    }

                    // Runs on every normal exit from the loop. If a newer search has taken over,
                    // _gonoISearch is true again, and UpdateUI takes its searching branch instead
                    // of showing results.
                    BeginInvoke(new Action(() =>
                    {
                        UpdateUI();
                        if (_planStateInfoList.Count == 0)
                        {
                        }
                    }));
                }
			};
			// The worker runs on a thread-pool thread, so StartSearch returns at once and the
			// buttons stay responsive.
			worker.RunWorkerAsync();
		}

        /// <summary>
        /// A logicType of 1 tests &lt;= and 2 tests &gt;=; any other value, including -1 for no
        /// selection, tests equality. These map to the combo items "=", "&lt;=", "&gt;=". For
        /// example, CompareValue(4, 3, 2) is true.
        /// </summary>
        public bool CompareValue(int v1, int v2, int logicType)
        {
            if (logicType == 1)
            {
                return v1 <= v2;
            }
            else if (logicType == 2)
            {
                return v1 >= v2;
            }
            else
            {
                return v1 == v2;
            }
        }

        /// <summary>
        /// The same mapping for float values. It is used for accuracy and for the streak counts,
        /// which are widened from int.
        /// </summary>
        public bool CompareValue(float v1, float v2, int logicType)
        {
            if (logicType == 1)
            {
                return v1 <= v2;
            }
            else if (logicType == 2)
            {
                return v1 >= v2;
            }
            else
            {
                return v1 == v2;
            }
        }

		/// <summary>
		/// 停止搜索
		/// </summary>
		private void StopSearch()
		{
			// Only flags are changed here; the worker notices the cleared flag at its next loop
			// check. Marking _iSearchSuc false keeps the add button disabled after a manual stop.
			_gonoISearch = false;
            _iSearchSuc = false;
			UpdateUI();
		}

		private void UpdateUI()
		{
			// Outside a search, the grid is bound to a fresh list sorted by accuracy, highest
			// first. Rows added to _planStateInfoList later appear only at the next call. Headers,
			// hidden columns and the percent format are set again after each rebind.
			if (_gonoISearch == false)
			{
				DataGrid_Main.DataSource = null;

                List<PlanStateInfo> tmp = new List<PlanStateInfo>(_planStateInfoList.OrderByDescending(it => it.Correction).ToList());
                DataGrid_Main.DataSource = tmp;
				DataGrid_Main.Columns["ModulusString"].HeaderText = "公式系数";
				DataGrid_Main.Columns["Correction"].HeaderText = "准确率";
				DataGrid_Main.Columns["ClycleCount"].HeaderText = "已完成周期";
				DataGrid_Main.Columns["RemainTermCount"].HeaderText = "剩余期数";
				DataGrid_Main.Columns["CurRight"].HeaderText = "当前连对";
				DataGrid_Main.Columns["CurError"].HeaderText = "当前连错";
				DataGrid_Main.Columns["MaxRight"].HeaderText = "历史最大连对";
				DataGrid_Main.Columns["MaxError"].HeaderText = "历史最大连错";
				DataGrid_Main.Columns["NextData"].HeaderText = "当前周期预测";

				DataGrid_Main.Columns["Parameter"].Visible = false;
				DataGrid_Main.Columns["PlanParameterName"].Visible = false;
				DataGrid_Main.Columns["DMSMResultData"].Visible = false;

				DataGrid_Main.Columns["Correction"].DefaultCellStyle.Format = "0.00%";

				// The coefficient column follows the show-coefficients checkbox.
				if (CheckBox_ShowParam.CheckState == CheckState.Checked)
				{
					DataGrid_Main.Columns["ModulusString"].Visible = true;
				}
				else
				{
					DataGrid_Main.Columns["ModulusString"].Visible = false;
				}
			}
			else
			{
				DataGrid_Main.DataSource = null;
				_planStateInfoListView.SortDescriptions.Clear();
			}
            label10.Text = "";
			DataGrid_Main.Enabled = !_gonoISearch;
			groupBox1.Enabled = !_gonoISearch;
			Button_StartSearch.Enabled = !_gonoISearch;
			Button_StopSearch.Enabled = _gonoISearch;
			// Adding is offered only after a search that reached its target count, not after a
			// manual stop.
			Button_Ok.Enabled = !_gonoISearch && _iSearchSuc == true;

			SetTongjiData();
		}

		/// <summary>
		/// Counts how often each value appears across every found formula's forecast data and lists
		/// the values as "value：count", most frequent first. For example, the lists {1,2} and {2,3}
		/// give 2：2, then 1 and 3 with 1 each.
		/// </summary>
		private void SetTongjiData()
		{
			if (_gonoISearch == false && _planStateInfoList.Count != 0)
			{
				Dictionary<string, int> dict = new Dictionary<string, int>();
				foreach (var s in _planStateInfoList.Select(x => x.DMSMResultData.Data.ValueList).ToList())
				{
					foreach (var z in s)
					{
						if (dict.ContainsKey(z))
						{
							dict[z]++;
						}
						else
						{
							dict[z] = 1;
						}
					}
				}

				StringBuilder sb = new StringBuilder();
				foreach (var z in from a in dict orderby a.Value descending select a)
				{
					sb.Append(z.Key).Append("：").Append(z.Value).Append("\n");
				}
				Text_DataTongji.Text = sb.ToString();
			}
			else
				Text_DataTongji.Text = "";
		}

		/// <summary>
		/// Used by the grid double-click. It returns false only when no row or no bound
		/// PlanStateInfo is current. It returns true whether or not a listener accepted the
		/// formula.
		/// </summary>
		private bool SetPlanCurParameter()
		{
			if (DataGrid_Main.CurrentRow == null)
			{
				return false;
			}
			PlanStateInfo data = DataGrid_Main.CurrentRow.DataBoundItem as PlanStateInfo;
			if (data == null)
			{
				return false;
			}

            // A clone is sent, so a listener can keep or change it without affecting the row.
            CSEventArgs e = new CSEventArgs(data.Parameter.DeepClone());

            if (this.OnAddPlanParameter != null)
            {
                this.OnAddPlanParameter(this, e);
            }
            else
            {
                // With no listener, Param[0] is cleared so the success branch below is skipped.
                e.Param[0] = null;
            }

            if (e.Param[0] != null)
            {
                NewPlanParameter = e.Param[0] as PlanParameter;
                MessageBox.Show("公式添加成功！", "信息提示", MessageBoxButtons.OK);
            }
            
			return true;
		}


        /// <summary>
        /// Returns false only when nothing is selected, which makes Button_Ok_Click show its
        /// prompt.
        /// </summary>
        private bool SetPlanCurParameters()
        {
            if (DataGrid_Main.SelectedRows.Count == 0)
            {
                return false;
            }

            PlanParameter[] newPs = new PlanParameter[DataGrid_Main.SelectedRows.Count];

            int i = 0;
            // Clones follow the grid's SelectedRows order.
            foreach (DataGridViewRow dgv in DataGrid_Main.SelectedRows)
            {
                var d = dgv.DataBoundItem as PlanStateInfo;
                newPs[i] = d.Parameter.DeepClone();
                i++;
            }

            CSEventArgs e = new CSEventArgs(newPs);

            if (this.OnAddPlanParameters != null)
            {
                this.OnAddPlanParameters(this, e);
            }
            else
            {
                e.Param[0] = null;
            }

            if (e.Param[0] != null)
            {
                // When several formulas are accepted, NewPlanParameter keeps only the last clone
                // in that order.
                NewPlanParameter = newPs[newPs.Length - 1];
                MessageBox.Show("公式添加成功！", "信息提示", MessageBoxButtons.OK);
            }

            return true;
        }

		/// <summary>
		/// Reads a comma-separated list of header texts from the ColumnOrder setting. Each column
		/// whose header matches gets the next display index, in list order. For example, "准确率,公式系数"
		/// puts accuracy first and coefficients second. Names with no match are skipped, and
		/// unlisted columns keep their position.
		/// </summary>
		private void LoadColumnOrder()
		{
			string orderStr = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotterySettings.GetAttributeValue<string>("ColumnOrder", null, SETTING_NODE_NAME);
			if (string.IsNullOrWhiteSpace(orderStr))
			{
				return;
			}

			int currentIndex = 0;
			string[] headers = orderStr.Split(',');
			for (int i = 0; i < headers.Length; i++)
			{
				string v = headers[i];
				foreach (DataGridViewColumn item in DataGrid_Main.Columns)
				{
					if (item.HeaderText == v)
					{
						var column = item as DataGridViewColumn;
						if (column != null)
						{
							column.DisplayIndex = currentIndex;
							currentIndex++;
						}
					}
				}
			}
		}


		private void Button_StartSearch_Click(object sender, EventArgs e)
		{
			StartSearch();
		}

		private void Button_StopSearch_Click(object sender, EventArgs e)
		{
			StopSearch();
		}

		private void Button_Ok_Click(object sender, EventArgs e)
		{
			// A false return means no row was selected. Acceptance by the listener is reported
			// inside SetPlanCurParameters.
			if (SetPlanCurParameters() == false)
			{
				MessageBox.Show("请先选择至少一个公式。", "信息提示", MessageBoxButtons.OK);
			}
		}

		private void Button_Copy_Click(object sender, EventArgs e)
		{
			if (DataGrid_Main.SelectedRows.Count == 0)
			{
				MessageBox.Show("请先选择至少一个公式。", "信息提示", MessageBoxButtons.OK);
				return;
			}
			// Each selected row's forecast string goes on its own CRLF-terminated line, in
			// SelectedRows order.
			StringBuilder sb = new StringBuilder();
			foreach (DataGridViewRow dgv in DataGrid_Main.SelectedRows)
			{
				var s = dgv.DataBoundItem as PlanStateInfo;
				sb.Append(s.NextData);
				sb.Append("\r\n");
			}
			try
			{
				// The clipboard may be held by another process, so a failure is shown to the user
				// instead of being thrown.
				Clipboard.SetDataObject(sb.ToString());
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("复制失败：剪贴板被其他线程或应用程序占用。\n" + ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void Button_SelectAll_Click(object sender, EventArgs e)
		{
			DataGrid_Main.SelectAll();
		}

		private void CheckBox_ShowParam_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_ShowParam.CheckState == CheckState.Checked)
			{
				// Column 0 is ModulusString, the first column the designer adds, so this matches
				// what UpdateUI does by name.
				DataGrid_Main.Columns[0].Visible = true;
			}
			else
			{
				DataGrid_Main.Columns[0].Visible = false;
			}
		}

		private void DataGrid_Main_SelectionChanged(object sender, EventArgs e)
		{
			Button_Ok.Enabled = DataGrid_Main.SelectedRows != null;
		}

		private void DataGrid_Main_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			SetPlanCurParameter();
		}

		/// <summary>
		/// This handler and the six like it enable a filter's value editor and logic combo only
		/// while its checkbox is checked.
		/// </summary>
		private void CheckBox_Correction_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_Correction.CheckState == CheckState.Checked)
			{
				NumberEditor_Correction.Enabled = true;
				ComboBox_Correction_Logic.Enabled = true;
			}
			else
			{
				NumberEditor_Correction.Enabled = false;
				ComboBox_Correction_Logic.Enabled = false;
			}
		}

		private void CheckBox_ClycleCount_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_ClycleCount.CheckState == CheckState.Checked)
			{
				NumberEditor_ClycleCount.Enabled = true;
				ComboBox_ClycleCount_Logic.Enabled = true;
			}
			else
			{
				NumberEditor_ClycleCount.Enabled = false;
				ComboBox_ClycleCount_Logic.Enabled = false;
			}
		}

		private void CheckBox_RemainTermCount_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_RemainTermCount.CheckState == CheckState.Checked)
			{
				NumberEditor_RemainTermCount.Enabled = true;
				ComboBox_RemainTermCount_Logic.Enabled = true;
			}
			else
			{
				NumberEditor_RemainTermCount.Enabled = false;
				ComboBox_RemainTermCount_Logic.Enabled = false;
			}
		}

		private void CheckBox_MaxError_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_MaxError.CheckState == CheckState.Checked)
			{
				NumberEditor_MaxError.Enabled = true;
				ComboBox_MaxError_Logic.Enabled = true;
			}
			else
			{
				NumberEditor_MaxError.Enabled = false;
				ComboBox_MaxError_Logic.Enabled = false;
			}
		}

		private void CheckBox_CurError_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_CurError.CheckState == CheckState.Checked)
			{
				NumberEditor_CurError.Enabled = true;
				ComboBox_CurError_Logic.Enabled = true;
			}
			else
			{
				NumberEditor_CurError.Enabled = false;
				ComboBox_CurError_Logic.Enabled = false;
			}
		}

		private void CheckBox_MaxRight_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_MaxRight.CheckState == CheckState.Checked)
			{
				NumberEditor_MaxRight.Enabled = true;
				ComboBox_MaxRight_Logic.Enabled = true;
			}
			else
			{
				NumberEditor_MaxRight.Enabled = false;
				ComboBox_MaxRight_Logic.Enabled = false;
			}
		}

		private void CheckBox_CurRight_CheckStateChanged(object sender, EventArgs e)
		{
			if (CheckBox_CurRight.CheckState == CheckState.Checked)
			{
				NumberEditor_CurRight.Enabled = true;
				ComboBox_CurRight_Logic.Enabled = true;
			}
			else
			{
				NumberEditor_CurRight.Enabled = false;
				ComboBox_CurRight_Logic.Enabled = false;
			}
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer's component container before the base form's resources.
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
		/// Builds the layout. All filter editors and combos start disabled, the coefficient column
		/// starts hidden, and the grid is read-only with full-row selection. Every column's Name
		/// matches a PlanStateInfo property, which UpdateUI relies on when it looks columns up by
		/// name.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GSSelect));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.NumberEditor_PSearchCount = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.CheckBox_ShowParam = new System.Windows.Forms.CheckBox();
			this.NumberEditor_CurRight = new System.Windows.Forms.NumericUpDown();
			this.ComboBox_CurRight_Logic = new System.Windows.Forms.ComboBox();
			this.CheckBox_CurRight = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.NumberEditor_MaxRight = new System.Windows.Forms.NumericUpDown();
			this.ComboBox_MaxRight_Logic = new System.Windows.Forms.ComboBox();
			this.CheckBox_MaxRight = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.NumberEditor_CurError = new System.Windows.Forms.NumericUpDown();
			this.ComboBox_CurError_Logic = new System.Windows.Forms.ComboBox();
			this.CheckBox_CurError = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.NumberEditor_MaxError = new System.Windows.Forms.NumericUpDown();
			this.ComboBox_MaxError_Logic = new System.Windows.Forms.ComboBox();
			this.CheckBox_MaxError = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.NumberEditor_RemainTermCount = new System.Windows.Forms.NumericUpDown();
			this.ComboBox_RemainTermCount_Logic = new System.Windows.Forms.ComboBox();
			this.CheckBox_RemainTermCount = new System.Windows.Forms.CheckBox();
			this.NumberEditor_ClycleCount = new System.Windows.Forms.NumericUpDown();
			this.ComboBox_ClycleCount_Logic = new System.Windows.Forms.ComboBox();
			this.CheckBox_ClycleCount = new System.Windows.Forms.CheckBox();
			this.NumberEditor_Correction = new System.Windows.Forms.NumericUpDown();
			this.ComboBox_Correction_Logic = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.CheckBox_Correction = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.DataGrid_Main = new System.Windows.Forms.DataGridView();
			this.ModulusString = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Correction = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ClycleCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RemainTermCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CurRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CurError = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MaxRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MaxError = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NextData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DMSMResultData = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PlanParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Text_DataTongji = new System.Windows.Forms.Label();
			this.Button_StartSearch = new System.Windows.Forms.Button();
			this.Button_StopSearch = new System.Windows.Forms.Button();
			this.Button_Ok = new System.Windows.Forms.Button();
			this.Button_Copy = new System.Windows.Forms.Button();
			this.Button_SelectAll = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_PSearchCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_RemainTermCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_ClycleCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_Correction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGrid_Main)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.NumberEditor_PSearchCount);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.CheckBox_ShowParam);
			this.groupBox1.Controls.Add(this.NumberEditor_CurRight);
			this.groupBox1.Controls.Add(this.ComboBox_CurRight_Logic);
			this.groupBox1.Controls.Add(this.CheckBox_CurRight);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.NumberEditor_MaxRight);
			this.groupBox1.Controls.Add(this.ComboBox_MaxRight_Logic);
			this.groupBox1.Controls.Add(this.CheckBox_MaxRight);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.NumberEditor_CurError);
			this.groupBox1.Controls.Add(this.ComboBox_CurError_Logic);
			this.groupBox1.Controls.Add(this.CheckBox_CurError);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.NumberEditor_MaxError);
			this.groupBox1.Controls.Add(this.ComboBox_MaxError_Logic);
			this.groupBox1.Controls.Add(this.CheckBox_MaxError);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.NumberEditor_RemainTermCount);
			this.groupBox1.Controls.Add(this.ComboBox_RemainTermCount_Logic);
			this.groupBox1.Controls.Add(this.CheckBox_RemainTermCount);
			this.groupBox1.Controls.Add(this.NumberEditor_ClycleCount);
			this.groupBox1.Controls.Add(this.ComboBox_ClycleCount_Logic);
			this.groupBox1.Controls.Add(this.CheckBox_ClycleCount);
			this.groupBox1.Controls.Add(this.NumberEditor_Correction);
			this.groupBox1.Controls.Add(this.ComboBox_Correction_Logic);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.CheckBox_Correction);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(246, 393);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "搜索条件";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(221, 41);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(17, 12);
			this.label9.TabIndex = 35;
			this.label9.Text = "个";
			// 
			// NumberEditor_PSearchCount
			// 
			this.NumberEditor_PSearchCount.Location = new System.Drawing.Point(125, 39);
			this.NumberEditor_PSearchCount.Name = "NumberEditor_PSearchCount";
			this.NumberEditor_PSearchCount.Size = new System.Drawing.Size(90, 21);
			this.NumberEditor_PSearchCount.TabIndex = 34;
			this.NumberEditor_PSearchCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 41);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(113, 12);
			this.label8.TabIndex = 33;
			this.label8.Text = "需要搜索的公式数量";
			// 
			// CheckBox_ShowParam
			// 
			this.CheckBox_ShowParam.AutoSize = true;
			this.CheckBox_ShowParam.Location = new System.Drawing.Point(6, 309);
			this.CheckBox_ShowParam.Name = "CheckBox_ShowParam";
			this.CheckBox_ShowParam.Size = new System.Drawing.Size(96, 16);
			this.CheckBox_ShowParam.TabIndex = 32;
			this.CheckBox_ShowParam.Text = "显示公式系数";
			this.CheckBox_ShowParam.UseVisualStyleBackColor = true;
			this.CheckBox_ShowParam.CheckStateChanged += new System.EventHandler(this.CheckBox_ShowParam_CheckStateChanged);
			// 
			// NumberEditor_CurRight
			// 
			this.NumberEditor_CurRight.Enabled = false;
			this.NumberEditor_CurRight.Location = new System.Drawing.Point(169, 269);
			this.NumberEditor_CurRight.Name = "NumberEditor_CurRight";
			this.NumberEditor_CurRight.Size = new System.Drawing.Size(46, 21);
			this.NumberEditor_CurRight.TabIndex = 31;
			// 
			// ComboBox_CurRight_Logic
			// 
			this.ComboBox_CurRight_Logic.Enabled = false;
			this.ComboBox_CurRight_Logic.FormattingEnabled = true;
			this.ComboBox_CurRight_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
			this.ComboBox_CurRight_Logic.Location = new System.Drawing.Point(120, 270);
			this.ComboBox_CurRight_Logic.Name = "ComboBox_CurRight_Logic";
			this.ComboBox_CurRight_Logic.Size = new System.Drawing.Size(43, 20);
			this.ComboBox_CurRight_Logic.TabIndex = 30;
			// 
			// CheckBox_CurRight
			// 
			this.CheckBox_CurRight.AutoSize = true;
			this.CheckBox_CurRight.Location = new System.Drawing.Point(6, 272);
			this.CheckBox_CurRight.Name = "CheckBox_CurRight";
			this.CheckBox_CurRight.Size = new System.Drawing.Size(96, 16);
			this.CheckBox_CurRight.TabIndex = 29;
			this.CheckBox_CurRight.Text = "计划当前连对";
			this.CheckBox_CurRight.UseVisualStyleBackColor = true;
			this.CheckBox_CurRight.CheckStateChanged += new System.EventHandler(this.CheckBox_CurRight_CheckStateChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(221, 273);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(17, 12);
			this.label7.TabIndex = 28;
			this.label7.Text = "个";
			// 
			// NumberEditor_MaxRight
			// 
			this.NumberEditor_MaxRight.Enabled = false;
			this.NumberEditor_MaxRight.Location = new System.Drawing.Point(169, 236);
			this.NumberEditor_MaxRight.Name = "NumberEditor_MaxRight";
			this.NumberEditor_MaxRight.Size = new System.Drawing.Size(46, 21);
			this.NumberEditor_MaxRight.TabIndex = 27;
			// 
			// ComboBox_MaxRight_Logic
			// 
			this.ComboBox_MaxRight_Logic.Enabled = false;
			this.ComboBox_MaxRight_Logic.FormattingEnabled = true;
			this.ComboBox_MaxRight_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
			this.ComboBox_MaxRight_Logic.Location = new System.Drawing.Point(120, 237);
			this.ComboBox_MaxRight_Logic.Name = "ComboBox_MaxRight_Logic";
			this.ComboBox_MaxRight_Logic.Size = new System.Drawing.Size(43, 20);
			this.ComboBox_MaxRight_Logic.TabIndex = 26;
			// 
			// CheckBox_MaxRight
			// 
			this.CheckBox_MaxRight.AutoSize = true;
			this.CheckBox_MaxRight.Location = new System.Drawing.Point(6, 239);
			this.CheckBox_MaxRight.Name = "CheckBox_MaxRight";
			this.CheckBox_MaxRight.Size = new System.Drawing.Size(120, 16);
			this.CheckBox_MaxRight.TabIndex = 25;
			this.CheckBox_MaxRight.Text = "计划历史最大连对";
			this.CheckBox_MaxRight.UseVisualStyleBackColor = true;
			this.CheckBox_MaxRight.CheckStateChanged += new System.EventHandler(this.CheckBox_MaxRight_CheckStateChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(221, 240);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(17, 12);
			this.label6.TabIndex = 24;
			this.label6.Text = "个";
			// 
			// NumberEditor_CurError
			// 
			this.NumberEditor_CurError.Enabled = false;
			this.NumberEditor_CurError.Location = new System.Drawing.Point(169, 203);
			this.NumberEditor_CurError.Name = "NumberEditor_CurError";
			this.NumberEditor_CurError.Size = new System.Drawing.Size(46, 21);
			this.NumberEditor_CurError.TabIndex = 23;
			// 
			// ComboBox_CurError_Logic
			// 
			this.ComboBox_CurError_Logic.Enabled = false;
			this.ComboBox_CurError_Logic.FormattingEnabled = true;
			this.ComboBox_CurError_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
			this.ComboBox_CurError_Logic.Location = new System.Drawing.Point(120, 204);
			this.ComboBox_CurError_Logic.Name = "ComboBox_CurError_Logic";
			this.ComboBox_CurError_Logic.Size = new System.Drawing.Size(43, 20);
			this.ComboBox_CurError_Logic.TabIndex = 22;
			// 
			// CheckBox_CurError
			// 
			this.CheckBox_CurError.AutoSize = true;
			this.CheckBox_CurError.Location = new System.Drawing.Point(6, 206);
			this.CheckBox_CurError.Name = "CheckBox_CurError";
			this.CheckBox_CurError.Size = new System.Drawing.Size(96, 16);
			this.CheckBox_CurError.TabIndex = 21;
			this.CheckBox_CurError.Text = "计划当前连错";
			this.CheckBox_CurError.UseVisualStyleBackColor = true;
			this.CheckBox_CurError.CheckStateChanged += new System.EventHandler(this.CheckBox_CurError_CheckStateChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(221, 207);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 20;
			this.label5.Text = "个";
			// 
			// NumberEditor_MaxError
			// 
			this.NumberEditor_MaxError.Enabled = false;
			this.NumberEditor_MaxError.Location = new System.Drawing.Point(169, 172);
			this.NumberEditor_MaxError.Name = "NumberEditor_MaxError";
			this.NumberEditor_MaxError.Size = new System.Drawing.Size(46, 21);
			this.NumberEditor_MaxError.TabIndex = 19;
			this.NumberEditor_MaxError.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// ComboBox_MaxError_Logic
			// 
			this.ComboBox_MaxError_Logic.Enabled = false;
			this.ComboBox_MaxError_Logic.FormattingEnabled = true;
			this.ComboBox_MaxError_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
			this.ComboBox_MaxError_Logic.Location = new System.Drawing.Point(120, 173);
			this.ComboBox_MaxError_Logic.Name = "ComboBox_MaxError_Logic";
			this.ComboBox_MaxError_Logic.Size = new System.Drawing.Size(43, 20);
			this.ComboBox_MaxError_Logic.TabIndex = 18;
			// 
			// CheckBox_MaxError
			// 
			this.CheckBox_MaxError.AutoSize = true;
			this.CheckBox_MaxError.Location = new System.Drawing.Point(6, 175);
			this.CheckBox_MaxError.Name = "CheckBox_MaxError";
			this.CheckBox_MaxError.Size = new System.Drawing.Size(120, 16);
			this.CheckBox_MaxError.TabIndex = 17;
			this.CheckBox_MaxError.Text = "计划历史最大连错";
			this.CheckBox_MaxError.UseVisualStyleBackColor = true;
			this.CheckBox_MaxError.CheckStateChanged += new System.EventHandler(this.CheckBox_MaxError_CheckStateChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(221, 176);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(17, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = "个";
			// 
			// NumberEditor_RemainTermCount
			// 
			this.NumberEditor_RemainTermCount.Enabled = false;
			this.NumberEditor_RemainTermCount.Location = new System.Drawing.Point(169, 141);
			this.NumberEditor_RemainTermCount.Name = "NumberEditor_RemainTermCount";
			this.NumberEditor_RemainTermCount.Size = new System.Drawing.Size(46, 21);
			this.NumberEditor_RemainTermCount.TabIndex = 15;
			// 
			// ComboBox_RemainTermCount_Logic
			// 
			this.ComboBox_RemainTermCount_Logic.Enabled = false;
			this.ComboBox_RemainTermCount_Logic.FormattingEnabled = true;
			this.ComboBox_RemainTermCount_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
			this.ComboBox_RemainTermCount_Logic.Location = new System.Drawing.Point(120, 142);
			this.ComboBox_RemainTermCount_Logic.Name = "ComboBox_RemainTermCount_Logic";
			this.ComboBox_RemainTermCount_Logic.Size = new System.Drawing.Size(43, 20);
			this.ComboBox_RemainTermCount_Logic.TabIndex = 14;
			// 
			// CheckBox_RemainTermCount
			// 
			this.CheckBox_RemainTermCount.AutoSize = true;
			this.CheckBox_RemainTermCount.Location = new System.Drawing.Point(6, 144);
			this.CheckBox_RemainTermCount.Name = "CheckBox_RemainTermCount";
			this.CheckBox_RemainTermCount.Size = new System.Drawing.Size(120, 16);
			this.CheckBox_RemainTermCount.TabIndex = 12;
			this.CheckBox_RemainTermCount.Text = "计划当前周期剩余";
			this.CheckBox_RemainTermCount.UseVisualStyleBackColor = true;
			this.CheckBox_RemainTermCount.CheckStateChanged += new System.EventHandler(this.CheckBox_RemainTermCount_CheckStateChanged);
			// 
			// NumberEditor_ClycleCount
			// 
			this.NumberEditor_ClycleCount.Enabled = false;
			this.NumberEditor_ClycleCount.Location = new System.Drawing.Point(169, 109);
			this.NumberEditor_ClycleCount.Name = "NumberEditor_ClycleCount";
			this.NumberEditor_ClycleCount.Size = new System.Drawing.Size(46, 21);
			this.NumberEditor_ClycleCount.TabIndex = 11;
			// 
			// ComboBox_ClycleCount_Logic
			// 
			this.ComboBox_ClycleCount_Logic.Enabled = false;
			this.ComboBox_ClycleCount_Logic.FormattingEnabled = true;
			this.ComboBox_ClycleCount_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
			this.ComboBox_ClycleCount_Logic.Location = new System.Drawing.Point(120, 110);
			this.ComboBox_ClycleCount_Logic.Name = "ComboBox_ClycleCount_Logic";
			this.ComboBox_ClycleCount_Logic.Size = new System.Drawing.Size(43, 20);
			this.ComboBox_ClycleCount_Logic.TabIndex = 10;
			// 
			// CheckBox_ClycleCount
			// 
			this.CheckBox_ClycleCount.AutoSize = true;
			this.CheckBox_ClycleCount.Location = new System.Drawing.Point(6, 112);
			this.CheckBox_ClycleCount.Name = "CheckBox_ClycleCount";
			this.CheckBox_ClycleCount.Size = new System.Drawing.Size(108, 16);
			this.CheckBox_ClycleCount.TabIndex = 8;
			this.CheckBox_ClycleCount.Text = "计划已完成周期";
			this.CheckBox_ClycleCount.UseVisualStyleBackColor = true;
			this.CheckBox_ClycleCount.CheckStateChanged += new System.EventHandler(this.CheckBox_ClycleCount_CheckStateChanged);
			// 
			// NumberEditor_Correction
			// 
			this.NumberEditor_Correction.Enabled = false;
			this.NumberEditor_Correction.Location = new System.Drawing.Point(169, 74);
			this.NumberEditor_Correction.Name = "NumberEditor_Correction";
			this.NumberEditor_Correction.Size = new System.Drawing.Size(46, 21);
			this.NumberEditor_Correction.TabIndex = 7;
			// 
			// ComboBox_Correction_Logic
			// 
			this.ComboBox_Correction_Logic.Enabled = false;
			this.ComboBox_Correction_Logic.FormattingEnabled = true;
			this.ComboBox_Correction_Logic.Items.AddRange(new object[] {
            "=",
            "<=",
            ">="});
			this.ComboBox_Correction_Logic.Location = new System.Drawing.Point(120, 75);
			this.ComboBox_Correction_Logic.Name = "ComboBox_Correction_Logic";
			this.ComboBox_Correction_Logic.Size = new System.Drawing.Size(43, 20);
			this.ComboBox_Correction_Logic.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(221, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(17, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "期";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(221, 113);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "期";
			// 
			// CheckBox_Correction
			// 
			this.CheckBox_Correction.AutoSize = true;
			this.CheckBox_Correction.Location = new System.Drawing.Point(6, 77);
			this.CheckBox_Correction.Name = "CheckBox_Correction";
			this.CheckBox_Correction.Size = new System.Drawing.Size(108, 16);
			this.CheckBox_Correction.TabIndex = 2;
			this.CheckBox_Correction.Text = "计划目标准确率";
			this.CheckBox_Correction.UseVisualStyleBackColor = true;
			this.CheckBox_Correction.CheckStateChanged += new System.EventHandler(this.CheckBox_Correction_CheckStateChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(221, 78);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(11, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "%";
			// 
			// DataGrid_Main
			// 
			this.DataGrid_Main.AllowUserToAddRows = false;
			this.DataGrid_Main.AllowUserToDeleteRows = false;
			this.DataGrid_Main.BackgroundColor = System.Drawing.Color.White;
			this.DataGrid_Main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGrid_Main.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ModulusString,
            this.Correction,
            this.ClycleCount,
            this.RemainTermCount,
            this.CurRight,
            this.CurError,
            this.MaxRight,
            this.MaxError,
            this.NextData,
            this.Parameter,
            this.DMSMResultData,
            this.PlanParameterName});
			this.DataGrid_Main.Location = new System.Drawing.Point(264, 12);
			this.DataGrid_Main.Name = "DataGrid_Main";
			this.DataGrid_Main.ReadOnly = true;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DataGrid_Main.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.DataGrid_Main.RowTemplate.Height = 23;
			this.DataGrid_Main.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DataGrid_Main.Size = new System.Drawing.Size(700, 393);
			this.DataGrid_Main.TabIndex = 1;
			this.DataGrid_Main.SelectionChanged += new System.EventHandler(this.DataGrid_Main_SelectionChanged);
			this.DataGrid_Main.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DataGrid_Main_MouseDoubleClick);
			// 
			// ModulusString
			// 
			this.ModulusString.DataPropertyName = "ModulusString";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ModulusString.DefaultCellStyle = dataGridViewCellStyle2;
			this.ModulusString.HeaderText = "公式系数";
			this.ModulusString.Name = "ModulusString";
			this.ModulusString.ReadOnly = true;
			this.ModulusString.Visible = false;
			this.ModulusString.Width = 200;
			// 
			// Correction
			// 
			this.Correction.DataPropertyName = "Correction";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Format = "0.00%";
			dataGridViewCellStyle3.NullValue = null;
			this.Correction.DefaultCellStyle = dataGridViewCellStyle3;
			this.Correction.HeaderText = "准确率";
			this.Correction.Name = "Correction";
			this.Correction.ReadOnly = true;
			this.Correction.Width = 80;
			// 
			// ClycleCount
			// 
			this.ClycleCount.DataPropertyName = "ClycleCount";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.ClycleCount.DefaultCellStyle = dataGridViewCellStyle4;
			this.ClycleCount.HeaderText = "已完成周期";
			this.ClycleCount.Name = "ClycleCount";
			this.ClycleCount.ReadOnly = true;
			this.ClycleCount.Width = 90;
			// 
			// RemainTermCount
			// 
			this.RemainTermCount.DataPropertyName = "RemainTermCount";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.RemainTermCount.DefaultCellStyle = dataGridViewCellStyle5;
			this.RemainTermCount.HeaderText = "剩余期数";
			this.RemainTermCount.Name = "RemainTermCount";
			this.RemainTermCount.ReadOnly = true;
			this.RemainTermCount.Width = 80;
			// 
			// CurRight
			// 
			this.CurRight.DataPropertyName = "CurRight";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CurRight.DefaultCellStyle = dataGridViewCellStyle6;
			this.CurRight.HeaderText = "当前连对";
			this.CurRight.Name = "CurRight";
			this.CurRight.ReadOnly = true;
			this.CurRight.Width = 80;
			// 
			// CurError
			// 
			this.CurError.DataPropertyName = "CurError";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.CurError.DefaultCellStyle = dataGridViewCellStyle7;
			this.CurError.HeaderText = "当前连错";
			this.CurError.Name = "CurError";
			this.CurError.ReadOnly = true;
			this.CurError.Width = 80;
			// 
			// MaxRight
			// 
			this.MaxRight.DataPropertyName = "MaxRight";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.MaxRight.DefaultCellStyle = dataGridViewCellStyle8;
			this.MaxRight.HeaderText = "历史最大连对";
			this.MaxRight.Name = "MaxRight";
			this.MaxRight.ReadOnly = true;
			this.MaxRight.Width = 120;
			// 
			// MaxError
			// 
			this.MaxError.DataPropertyName = "MaxError";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.MaxError.DefaultCellStyle = dataGridViewCellStyle9;
			this.MaxError.HeaderText = "历史最大连错";
			this.MaxError.Name = "MaxError";
			this.MaxError.ReadOnly = true;
			this.MaxError.Width = 120;
			// 
			// NextData
			// 
			this.NextData.DataPropertyName = "NextData";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.NextData.DefaultCellStyle = dataGridViewCellStyle10;
			this.NextData.HeaderText = "当前周期预测";
			this.NextData.Name = "NextData";
			this.NextData.ReadOnly = true;
			this.NextData.Width = 120;
			// 
			// Parameter
			// 
			this.Parameter.DataPropertyName = "Parameter";
			this.Parameter.HeaderText = "";
			this.Parameter.Name = "Parameter";
			this.Parameter.ReadOnly = true;
			this.Parameter.Visible = false;
			this.Parameter.Width = 10;
			// 
			// DMSMResultData
			// 
			this.DMSMResultData.DataPropertyName = "DMSMResultData";
			this.DMSMResultData.HeaderText = "";
			this.DMSMResultData.Name = "DMSMResultData";
			this.DMSMResultData.ReadOnly = true;
			this.DMSMResultData.Visible = false;
			// 
			// PlanParameterName
			// 
			this.PlanParameterName.DataPropertyName = "PlanParameterName";
			this.PlanParameterName.HeaderText = "";
			this.PlanParameterName.Name = "PlanParameterName";
			this.PlanParameterName.ReadOnly = true;
			this.PlanParameterName.Visible = false;
			this.PlanParameterName.Width = 10;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.Text_DataTongji);
			this.groupBox2.Location = new System.Drawing.Point(970, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(112, 393);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "数据统计";
			// 
			// Text_DataTongji
			// 
			this.Text_DataTongji.Location = new System.Drawing.Point(6, 17);
			this.Text_DataTongji.Name = "Text_DataTongji";
			this.Text_DataTongji.Size = new System.Drawing.Size(100, 373);
			this.Text_DataTongji.TabIndex = 0;
			// 
			// Button_StartSearch
			// 
			this.Button_StartSearch.Location = new System.Drawing.Point(289, 421);
			this.Button_StartSearch.Name = "Button_StartSearch";
			this.Button_StartSearch.Size = new System.Drawing.Size(75, 23);
			this.Button_StartSearch.TabIndex = 2;
			this.Button_StartSearch.Text = "开始搜索";
			this.Button_StartSearch.UseVisualStyleBackColor = true;
			this.Button_StartSearch.Click += new System.EventHandler(this.Button_StartSearch_Click);
			// 
			// Button_StopSearch
			// 
			this.Button_StopSearch.Location = new System.Drawing.Point(396, 421);
			this.Button_StopSearch.Name = "Button_StopSearch";
			this.Button_StopSearch.Size = new System.Drawing.Size(75, 23);
			this.Button_StopSearch.TabIndex = 3;
			this.Button_StopSearch.Text = "停止搜索";
			this.Button_StopSearch.UseVisualStyleBackColor = true;
			this.Button_StopSearch.Click += new System.EventHandler(this.Button_StopSearch_Click);
			// 
			// Button_Ok
			// 
			this.Button_Ok.Location = new System.Drawing.Point(503, 421);
			this.Button_Ok.Name = "Button_Ok";
			this.Button_Ok.Size = new System.Drawing.Size(75, 23);
			this.Button_Ok.TabIndex = 4;
			this.Button_Ok.Text = "添加公式";
			this.Button_Ok.UseVisualStyleBackColor = true;
			this.Button_Ok.Click += new System.EventHandler(this.Button_Ok_Click);
			// 
			// Button_Copy
			// 
			this.Button_Copy.Location = new System.Drawing.Point(609, 421);
			this.Button_Copy.Name = "Button_Copy";
			this.Button_Copy.Size = new System.Drawing.Size(98, 23);
			this.Button_Copy.TabIndex = 5;
			this.Button_Copy.Text = "复制预测数据";
			this.Button_Copy.UseVisualStyleBackColor = true;
			this.Button_Copy.Click += new System.EventHandler(this.Button_Copy_Click);
			// 
			// Button_SelectAll
			// 
			this.Button_SelectAll.Location = new System.Drawing.Point(725, 421);
			this.Button_SelectAll.Name = "Button_SelectAll";
			this.Button_SelectAll.Size = new System.Drawing.Size(75, 23);
			this.Button_SelectAll.TabIndex = 6;
			this.Button_SelectAll.Text = "全选公式";
			this.Button_SelectAll.UseVisualStyleBackColor = true;
			this.Button_SelectAll.Click += new System.EventHandler(this.Button_SelectAll_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(68, 425);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(0, 12);
			this.label10.TabIndex = 7;
			// 
			// GSSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1094, 456);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.Button_SelectAll);
			this.Controls.Add(this.Button_Copy);
			this.Controls.Add(this.Button_Ok);
			this.Controls.Add(this.Button_StopSearch);
			this.Controls.Add(this.Button_StartSearch);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.DataGrid_Main);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GSSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "搜索公式";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GSSelect_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_PSearchCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_CurError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_MaxError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_RemainTermCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_ClycleCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumberEditor_Correction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGrid_Main)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Holds every filter control; it is disabled during a search so the filter values cannot
		/// change mid-run.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView DataGrid_Main;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button Button_StartSearch;
		private System.Windows.Forms.Button Button_StopSearch;
		private System.Windows.Forms.Button Button_Ok;
		private System.Windows.Forms.Button Button_Copy;
		private System.Windows.Forms.Button Button_SelectAll;
		private System.Windows.Forms.CheckBox CheckBox_ShowParam;
		private System.Windows.Forms.NumericUpDown NumberEditor_CurRight;
		private System.Windows.Forms.ComboBox ComboBox_CurRight_Logic;
		private System.Windows.Forms.CheckBox CheckBox_CurRight;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown NumberEditor_MaxRight;
		private System.Windows.Forms.ComboBox ComboBox_MaxRight_Logic;
		private System.Windows.Forms.CheckBox CheckBox_MaxRight;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown NumberEditor_CurError;
		private System.Windows.Forms.ComboBox ComboBox_CurError_Logic;
		private System.Windows.Forms.CheckBox CheckBox_CurError;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown NumberEditor_MaxError;
		private System.Windows.Forms.ComboBox ComboBox_MaxError_Logic;
		private System.Windows.Forms.CheckBox CheckBox_MaxError;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown NumberEditor_RemainTermCount;
		private System.Windows.Forms.ComboBox ComboBox_RemainTermCount_Logic;
		private System.Windows.Forms.CheckBox CheckBox_RemainTermCount;
		private System.Windows.Forms.NumericUpDown NumberEditor_ClycleCount;
		private System.Windows.Forms.ComboBox ComboBox_ClycleCount_Logic;
		private System.Windows.Forms.CheckBox CheckBox_ClycleCount;
		private System.Windows.Forms.NumericUpDown NumberEditor_Correction;
		private System.Windows.Forms.ComboBox ComboBox_Correction_Logic;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox CheckBox_Correction;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Filled by SetTongjiData with the value tally, and emptied while searching or when no
		/// formulas were found.
		/// </summary>
		private System.Windows.Forms.Label Text_DataTongji;
		/// <summary>
		/// Grid column fields. Their names and DataPropertyName values must match PlanStateInfo
		/// properties for binding and for the lookups in UpdateUI.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn ModulusString;
		private System.Windows.Forms.DataGridViewTextBoxColumn Correction;
		private System.Windows.Forms.DataGridViewTextBoxColumn ClycleCount;
		private System.Windows.Forms.DataGridViewTextBoxColumn RemainTermCount;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurRight;
		private System.Windows.Forms.DataGridViewTextBoxColumn CurError;
		private System.Windows.Forms.DataGridViewTextBoxColumn MaxRight;
		private System.Windows.Forms.DataGridViewTextBoxColumn MaxError;
		private System.Windows.Forms.DataGridViewTextBoxColumn NextData;
		private System.Windows.Forms.DataGridViewTextBoxColumn Parameter;
		private System.Windows.Forms.DataGridViewTextBoxColumn DMSMResultData;
		private System.Windows.Forms.DataGridViewTextBoxColumn PlanParameterName;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// The target number of matching formulas. Its maximum is raised in the constructor for
		/// some service states.
		/// </summary>
		private System.Windows.Forms.NumericUpDown NumberEditor_PSearchCount;
		private System.Windows.Forms.Label label8;
	}
}
