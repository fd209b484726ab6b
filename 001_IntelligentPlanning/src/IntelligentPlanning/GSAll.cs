/*
 * Evaluates every parameter of one plan against the shared data source and lists each one's hit
 * rate, streaks, remaining terms and current forecast in a grid. Filter conditions and column
 * order are restored from user settings in the constructor, and the form's Load event starts the
 * first run. StartCompute runs the evaluation on a BackgroundWorker and marshals each finished row
 * back to the UI thread, where rows that pass Filter are added to an observable list. The field
 * _computeKey ties each run to its callbacks, and UpdateUI, which rebinds the grid and rebuilds
 * the value tally, keys off it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows.Forms;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.CP.core;
using CSApp = IntelligentPlanning.CP.app.CoreApp<IntelligentPlanning.CP.core.LotteryApp, IntelligentPlanning.CP.core.LotteryClient, IntelligentPlanning.CP.core.CoreAppExtendProperties>;

namespace IntelligentPlanning
{
    public partial class GSAll : Form
    {
        //配置名称
        private const string SETTING_NODE_NAME = "GSAll";

        /// <summary>
        /// Reference to the data manager's source, read under the lock at the start of each run and
        /// used by the worker for that run.
        /// </summary>
        private List<LotteryData> _dataSource;

        /// <summary>
        /// Passed to GS.ExecutePlan for every parameter and also used as the upper bound of the
        /// completed-cycle filter editor.
        /// </summary>
        private int _planDataCount = 0;
        /// <summary>
        /// Plan whose Parameters the worker evaluates one by one; when it is null the whole form is
        /// disabled in the constructor.
        /// </summary>
        private IDataPlan _currentPlan = null;
        /// <summary>
        /// Token of the current run. StartCompute sets a fresh object, each callback compares its
        /// captured copy with this field and does nothing on mismatch, and a null value means no
        /// run is in progress, which is what UpdateUI tests.
        /// </summary>
        private object _computeKey = null;

        /// <summary>
        /// Default collection view over _planStateInfoList; its Count drives the tally and the
        /// select-all check in Button_Delete_Click.
        /// </summary>
        private ListCollectionView _planStateInfoListView = null;
        /// <summary>
        /// Rows that passed Filter during the current run; only the UI thread adds to it, through
        /// BeginInvoke, and the grid shows a sorted copy of it.
        /// </summary>
        private ObservableCollection<PlanStateInfo> _planStateInfoList = new ObservableCollection<PlanStateInfo>();

        /// <summary>
        /// Raised on the UI thread after a run finishes without error and the grid has been
        /// rebound.
        /// </summary>
        public event EventHandler ComputeCompleted;
        /// <summary>
        /// Carries the PlanParameter objects of the rows chosen for deletion; the form only drops
        /// those rows and recomputes, so removing them from the plan is up to the subscriber.
        /// </summary>
        public event EventHandler<CSEventArgs> OnDeleteParameters;

        public GSAll(IDataPlan plan, int planDataCount)
        {
            InitializeComponent();
            // Must be set before the completed-cycle value is restored below, because
            // NumericUpDown rejects a Value above its Maximum.
            _planDataCount = planDataCount;
            NumberEditor_ClycleCount.Maximum = planDataCount;

            //加载条件设置
            this.ComboBox_Correction_Logic.SelectedIndex = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ComboBox_Correction_Logic", 2, SETTING_NODE_NAME);    
            // Logic indexes follow the combo items: 0 is equality, 1 is less-or-equal, 2 is
            // greater-or-equal, so the defaults here mean greater-or-equal except for the two
            // error streaks.
            this.ComboBox_ClycleCount_Logic.SelectedIndex = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ComboBox_ClycleCount_Logic", 2, SETTING_NODE_NAME);
            this.ComboBox_RemainTermCount_Logic.SelectedIndex = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ComboBox_RemainTermCount_Logic", 2, SETTING_NODE_NAME);
            this.ComboBox_MaxError_Logic.SelectedIndex = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ComboBox_MaxError_Logic", 1, SETTING_NODE_NAME);
            this.ComboBox_MaxRight_Logic.SelectedIndex = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ComboBox_MaxRight_Logic", 2, SETTING_NODE_NAME);
            this.ComboBox_CurError_Logic.SelectedIndex = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ComboBox_CurError_Logic", 1, SETTING_NODE_NAME);
            this.ComboBox_CurRight_Logic.SelectedIndex = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ComboBox_CurRight_Logic", 2, SETTING_NODE_NAME);

            // The settings store doubles, cast to decimal for the editors; Filter casts them back
            // to float or int when comparing.
            this.NumberEditor_ClycleCount.Value = (decimal)CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("ClycleCount", 0d, SETTING_NODE_NAME);
            this.NumberEditor_Correction.Value = (decimal)CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("Correction", 0d, SETTING_NODE_NAME);
            this.NumberEditor_RemainTermCount.Value = (decimal)CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("RemainTermCount", 1d, SETTING_NODE_NAME);
            this.NumberEditor_MaxError.Value = (decimal)CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("MaxError", 3d, SETTING_NODE_NAME);
            this.NumberEditor_MaxRight.Value = (decimal)CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("MaxRight", 3d, SETTING_NODE_NAME);
            this.NumberEditor_CurError.Value = (decimal)CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CurError", 0d, SETTING_NODE_NAME);
            this.NumberEditor_CurRight.Value = (decimal)CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CurRight", 0d, SETTING_NODE_NAME);

            // Setting Checked fires the CheckStateChanged handlers wired in InitializeComponent,
            // so restoring a checked box also enables its editor and logic combo.
            this.CheckBox_Correction.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_Correction", false, SETTING_NODE_NAME);
            this.CheckBox_ClycleCount.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_ClycleCount", false, SETTING_NODE_NAME);
            this.CheckBox_RemainTermCount.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_RemainTermCount", false, SETTING_NODE_NAME);
            this.CheckBox_MaxError.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_MaxError", false, SETTING_NODE_NAME);
            this.CheckBox_MaxRight.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_MaxRight", false, SETTING_NODE_NAME);
            this.CheckBox_CurError.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_CurError", false, SETTING_NODE_NAME);
            this.CheckBox_CurRight.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_CurRight", false, SETTING_NODE_NAME);

            this.CheckBox_ShowParam.Checked = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue("CheckBox_ShowParam", false, SETTING_NODE_NAME);

            _currentPlan = plan;

            // Applied to the designer columns before any data is bound.
            this.LoadColumnOrder();
            this.Enabled = _currentPlan != null;
            // ObservableCollection yields a ListCollectionView as its default view, so the cast
            // succeeds for this list.
            _planStateInfoListView = CollectionViewSource.GetDefaultView(_planStateInfoList) as ListCollectionView;           

            this.Load += new EventHandler(GSAll_Load);
        }

        private void GSAll_Load(object sender, EventArgs e)
        {
            // The first computation waits for Load so that the grid and its columns exist before
            // UpdateUI touches them.
            this.StartCompute();
        }

        public void StartCompute()
        {
            // A new token makes every callback still queued from an older run see a mismatch and
            // return without touching the list.
            this._computeKey = new object();

            // Local copy captured by the worker and callback closures; comparing it to the field
            // tells whether this run is still the current one.
            object computeKey = _computeKey;

            // Shares the form's lock with the worker loop, so taking the data source and clearing
            // the list cannot interleave with an evaluation in progress.
            lock (this)
            {
                _dataSource = CSApp.CurApp.CurClient.DataManager.DataSource;
                if (_dataSource.Count == 0)
                    return;

                _planStateInfoList.Clear();
                // The key is non-null at this point, so UpdateUI unbinds the grid and clears the
                // tally for the duration of the run.
                this.UpdateUI();
            }

            BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            bw.DoWork += delegate(object s, DoWorkEventArgs ex)
            {
                lock (this)
                {                       
                    foreach (PlanParameter pItem in _currentPlan.Parameters)
                    {
                        // Stops evaluating parameters as soon as a newer run has replaced the
                        // token.
                        if (computeKey != _computeKey)
                            break;

                        //开始计算公式实际结果
                        List<DMSMResult> dmsmResultList = GS.ExecutePlan(_currentPlan, pItem, _dataSource, _planDataCount, false);
                        // The last entry is the forecast for the upcoming cycle, which is why
                        // ClycleCount below is Count - 1.
                        DMSMResult nextResult = dmsmResultList[dmsmResultList.Count - 1];//得到下一次预判据结果

                        //计算公式准确率
                        float planCorrection = (float)(dmsmResultList.Count(x => x.Result > 0)) / (float)(dmsmResultList.Count(x => x.Result != -1));

                        //得到公式历史信息属性
                        int[] vs = GS.GetContinuationProperties(dmsmResultList, pItem.PlanCycle).Data as int[];

                        //得到剩余期数：公式周期数-（下一期所在子周期数-1）
                        int remainCount = pItem.PlanCycle - GS.GetLastSubClycleIndex(nextResult.StartTerm) + 1;
                        // Row creation and the list add run on the UI thread, because the list
                        // feeds the view and the grid.
                        this.BeginInvoke(new Action(delegate()
                        {
                            // Rechecked on the UI thread, because a new run may have started
                            // between posting this callback and running it.
                            if (computeKey != _computeKey)
                                return;
                            //加入列表数据
                            PlanStateInfo a = new PlanStateInfo
                            {
                                Parameter = pItem,
                                RemainTermCount = remainCount,
                                Correction = planCorrection,//准确率                                       
                                ClycleCount = dmsmResultList.Count - 1,//已完成周期数
                                MaxError = vs[2],//历史最大连错
                                CurError = vs[3],//当前连错
                                MaxRight = vs[0],//历史最大连对
                                CurRight = vs[1],//当前连对
                                DMSMResultData = nextResult,
                                NextData = nextResult.GetDMSMForecastString()
                            };
                            // Filtering happens only when a row is added, so changed conditions
                            // take effect on the next run, for example through
                            // Button_RefreshData_Click.
                            if (Filter(a))
                                this._planStateInfoList.Add(a);
                        }));
                    }
                }
                // Posted after every row callback of this run, so it runs once they have all been
                // handled; clearing the key first lets UpdateUI bind the finished list.
                this.BeginInvoke(new Action(delegate()
                {
                    if (computeKey != _computeKey)
                        return;

                    this._computeKey = null;

                    this.UpdateUI();

                    if (this.ComputeCompleted != null)
                        this.ComputeCompleted(this, new EventArgs());
                }));
            };
            // Only failures are handled here; a successful run already reset the key in the final
            // callback above.
            bw.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs ex)
            {
                // An exception in DoWork skips the final callback, so this handler is the one that
                // clears the key and refreshes the UI for a failed current run.
                if (ex.Error == null || computeKey != _computeKey)
                    return;

                this._computeKey = null;

                this.UpdateUI();

                MessageBox.Show("计算失败：" + ex.Error.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            bw.RunWorkerAsync();
        }

        private void UpdateUI()
        {
            // A null key means no run is in progress, so the finished rows are shown; otherwise
            // the grid is emptied.
            if (_computeKey == null)
            {
                // Clearing first makes the grid drop its old binding before it receives a new list
                // object.
                this.DataGrid_Main.DataSource = null;            
                // The grid gets a separate list sorted by descending hit rate, so later changes to
                // _planStateInfoList appear only after UpdateUI runs again.
                this.DataGrid_Main.DataSource = _planStateInfoList.OrderByDescending(it => it.Correction).ToList();

                // Headers and visibility are set again after every rebind, by column name, to
                // match the designer columns.
                this.DataGrid_Main.Columns["PlanParameterName"].HeaderText = "公式名称";
                this.DataGrid_Main.Columns["ModulusString"].HeaderText = "公式系数";
                this.DataGrid_Main.Columns["Correction"].HeaderText = "准确率";
                this.DataGrid_Main.Columns["ClycleCount"].HeaderText = "已完成周期";
                this.DataGrid_Main.Columns["RemainTermCount"].HeaderText = "剩余期数";            
                this.DataGrid_Main.Columns["CurRight"].HeaderText = "当前连对";
                this.DataGrid_Main.Columns["CurError"].HeaderText = "当前连错";
                this.DataGrid_Main.Columns["MaxRight"].HeaderText = "历史最大连对";
                this.DataGrid_Main.Columns["MaxError"].HeaderText = "历史最大连错";
                this.DataGrid_Main.Columns["NextData"].HeaderText = "当前周期预测";
                this.DataGrid_Main.Columns["Parameter"].Visible = false;
                this.DataGrid_Main.Columns["DMSMResultData"].Visible = false;

                this.DataGrid_Main.Columns["Correction"].DefaultCellStyle.Format = "0.00%";
                // Column visibility follows the checkbox on each rebind, as
                // CheckBox_ShowParam_CheckStateChanged does when the box is toggled.
                if (this.CheckBox_ShowParam.CheckState == CheckState.Checked)
                {
                    this.DataGrid_Main.Columns["ModulusString"].Visible = true;
                }
                else
                {
                    this.DataGrid_Main.Columns["ModulusString"].Visible = false;
                }
            }
            else
            {
                this.DataGrid_Main.DataSource = null;
                _planStateInfoListView.SortDescriptions.Clear();
            }

            SetTongjiData();
        }

        private void SetTongjiData()
        {
            // The tally is built only when no run is active and at least one row passed the
            // filter; in every other case the panel is emptied.
            if (_computeKey == null && _planStateInfoListView.Count != 0)
            {
                //统计出现号码数量
                Dictionary<string, int> dic = new Dictionary<string, int>();
                // Counts how often each value string appears across the forecasts of all listed
                // rows, so a value forecast by many rows ranks high.
                foreach (PlanStateInfo f in _planStateInfoListView)
                {
                    foreach (string v in f.DMSMResultData.Data.ValueList)
                    {
                        if (dic.ContainsKey(v))
                            dic[v]++;
                        else
                            dic[v] = 1;
                    }
                }   
                //统计输出
                StringBuilder s = new StringBuilder();
                // Sorted by count, highest first; OrderByDescending is stable, so ties keep
                // first-seen order. For example, forecasts {1,2} and {2,5} give "2：2", then "1：1",
                // then "5：1".
                foreach (KeyValuePair<string, int> kv in dic.OrderByDescending(x => x.Value))
                {
                    s.Append(kv.Key).Append("：").Append(kv.Value).Append("\n");
                }
                this.Text_DataTongji.Text = s.ToString();
            }
            else
                this.Text_DataTongji.Text = "";
        }

        /// <summary>
        /// A condition applies only while its checkbox is ticked; unticked conditions stay null and
        /// pass every row. All ticked conditions must hold for the row to be kept.
        /// </summary>
        private bool Filter(object value)
        {
            PlanStateInfo info = value as PlanStateInfo;
            if (info == null) return false;

            float? v1 = null;
            int v1LogicType = this.ComboBox_Correction_Logic.SelectedIndex;

            int? v2 = null;
            int v2LogicType = this.ComboBox_ClycleCount_Logic.SelectedIndex;

            int? v3 = null;
            int v3LogicType = this.ComboBox_RemainTermCount_Logic.SelectedIndex;

            float? v4 = null;
            int v4LogicType = this.ComboBox_MaxError_Logic.SelectedIndex;

            float? v5 = null;
            int v5LogicType = this.ComboBox_CurError_Logic.SelectedIndex;

            float? v6 = null;
            int v6LogicType = this.ComboBox_MaxRight_Logic.SelectedIndex;

            float? v7 = null;
            int v7LogicType = this.ComboBox_CurRight_Logic.SelectedIndex;
            // The editor takes a percentage while Correction is a fraction, so 60 becomes 0.6 and
            // is compared against a hit rate such as 0.667.
            if (this.CheckBox_Correction.Checked)
                v1 = (float)this.NumberEditor_Correction.Value / 100f;

            if (this.CheckBox_ClycleCount.Checked)
                v2 = (int)this.NumberEditor_ClycleCount.Value;

            if (this.CheckBox_RemainTermCount.Checked)
                v3 = (int)this.NumberEditor_RemainTermCount.Value;

            // With the box ticked, logic index 1 and value 3, only rows whose highest error streak
            // is 3 or less are kept.
            if (this.CheckBox_MaxError.Checked)
                v4 = (float)this.NumberEditor_MaxError.Value;

            if (this.CheckBox_CurError.Checked)
                v5 = (float)this.NumberEditor_CurError.Value;

            if (this.CheckBox_MaxRight.Checked)
                v6 = (float)this.NumberEditor_MaxRight.Value;

            if (this.CheckBox_CurRight.Checked)
                v7 = (float)this.NumberEditor_CurRight.Value;

            return
                (!v1.HasValue || CompareValue((float)info.Correction, v1.Value, v1LogicType))
                && (!v2.HasValue || CompareValue((float)info.ClycleCount, v2.Value, v2LogicType))
                && (!v4.HasValue || CompareValue((float)info.MaxError, v4.Value, v4LogicType))
                && (!v5.HasValue || CompareValue((float)info.CurError, v5.Value, v5LogicType))
                && (!v6.HasValue || CompareValue((float)info.MaxRight, v6.Value, v6LogicType))
                && (!v7.HasValue || CompareValue((float)info.CurRight, v7.Value, v7LogicType))
                && (!v3.HasValue || CompareValue((float)info.RemainTermCount, v3.Value, v3LogicType));
        }

        /// <summary>
        /// Index 1 tests less-or-equal and index 2 greater-or-equal; any other index, including -1
        /// when no item is selected, tests exact equality of the floats.
        /// </summary>
        private bool CompareValue(float v1, float v2, int logicType)
        {
            if (logicType == 1)
                return v1 <= v2;
            else if (logicType == 2)
                return v1 >= v2;
            else
                return v1 == v2;
        }

        #region 列表排序设置 

        //读取列排序
        private void LoadColumnOrder()
        {
            //列排序
            string s = CSApp.CurApp.CurClient.UserLotterySettings.GetAttributeValue<string>("ColumnOrder", null, SETTING_NODE_NAME);

            //用户未设置排序，直接返回
            if (string.IsNullOrWhiteSpace(s))
                return;

            // Running display position, advanced only when a setting entry matches a column
            // header.
            int colIndex = 0;
            // The setting is a comma-separated list of header texts. A list naming the accuracy
            // header first and the name header second gives those columns display indexes 0 and 1,
            // and columns not listed keep their remaining positions.
            string[] colValues = s.Split(',');
            for (int i = 0; i < colValues.Length; i++)
            {
                var colHeader = colValues[i];

                // Matching is done on HeaderText, so each listed header text repositions every
                // column that carries it.
                foreach (DataGridViewColumn col in DataGrid_Main.Columns)
                    if (col.HeaderText == colHeader)
                    {
                        DataGridViewColumn dc = col;
                        if (dc != null)
                        {
                            dc.DisplayIndex = colIndex;
                            colIndex++;
                        }
                    }
            }
        }
        #endregion

        /// <summary>
        /// Each condition checkbox enables its editor and logic combo only while checked; Filter
        /// reads the checkbox itself, so disabled values are never used.
        /// </summary>
        private void CheckBox_Correction_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_Correction.CheckState == CheckState.Checked)
            {
                this.NumberEditor_Correction.Enabled = true;
                this.ComboBox_Correction_Logic.Enabled = true;
            }
            else
            {
                this.NumberEditor_Correction.Enabled = false;
                this.ComboBox_Correction_Logic.Enabled = false;
            }
        }

        /// <summary>
        /// Same pairing for the completed-cycle condition.
        /// </summary>
        private void CheckBox_ClycleCount_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_ClycleCount.CheckState == CheckState.Checked)
            {
                this.NumberEditor_ClycleCount.Enabled = true;
                this.ComboBox_ClycleCount_Logic.Enabled = true;
            }
            else
            {
                this.NumberEditor_ClycleCount.Enabled = false;
                this.ComboBox_ClycleCount_Logic.Enabled = false;
            }
        }

        /// <summary>
        /// Same pairing for the remaining-terms condition.
        /// </summary>
        private void CheckBox_RemainTermCount_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_RemainTermCount.CheckState == CheckState.Checked)
            {
                this.NumberEditor_RemainTermCount.Enabled = true;
                this.ComboBox_RemainTermCount_Logic.Enabled = true;
            }
            else
            {
                this.NumberEditor_RemainTermCount.Enabled = false;
                this.ComboBox_RemainTermCount_Logic.Enabled = false;
            }
        }

        /// <summary>
        /// Same pairing for the highest error-streak condition.
        /// </summary>
        private void CheckBox_MaxError_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_MaxError.CheckState == CheckState.Checked)
            {
                this.NumberEditor_MaxError.Enabled = true;
                this.ComboBox_MaxError_Logic.Enabled = true;
            }
            else
            {
                this.NumberEditor_MaxError.Enabled = false;
                this.ComboBox_MaxError_Logic.Enabled = false;
            }
        }

        /// <summary>
        /// Same pairing for the current error-streak condition.
        /// </summary>
        private void CheckBox_CurError_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_CurError.CheckState == CheckState.Checked)
            {
                this.NumberEditor_CurError.Enabled = true;
                this.ComboBox_CurError_Logic.Enabled = true;
            }
            else
            {
                this.NumberEditor_CurError.Enabled = false;
                this.ComboBox_CurError_Logic.Enabled = false;
            }
        }

        /// <summary>
        /// Same pairing for the highest hit-streak condition.
        /// </summary>
        private void CheckBox_MaxRight_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_MaxRight.CheckState == CheckState.Checked)
            {
                this.NumberEditor_MaxRight.Enabled = true;
                this.ComboBox_MaxRight_Logic.Enabled = true;
            }
            else
            {
                this.NumberEditor_MaxRight.Enabled = false;
                this.ComboBox_MaxRight_Logic.Enabled = false;
            }
        }

        /// <summary>
        /// Same pairing for the current hit-streak condition.
        /// </summary>
        private void CheckBox_CurRight_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_CurRight.CheckState == CheckState.Checked)
            {
                this.NumberEditor_CurRight.Enabled = true;
                this.ComboBox_CurRight_Logic.Enabled = true;
            }
            else
            {
                this.NumberEditor_CurRight.Enabled = false;
                this.ComboBox_CurRight_Logic.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles the coefficient column directly, without waiting for a recomputation.
        /// </summary>
        private void CheckBox_ShowParam_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_ShowParam.CheckState == CheckState.Checked)
            {
                this.DataGrid_Main.Columns["ModulusString"].Visible = true;
            }
            else
            {
                this.DataGrid_Main.Columns["ModulusString"].Visible = false;
            }
        }

        /// <summary>
        /// Recomputing is also how changed filter conditions are applied, because Filter runs only
        /// as rows are added.
        /// </summary>
        private void Button_RefreshData_Click(object sender, EventArgs e)
        {
            _planStateInfoList.Clear();
            this.StartCompute();
        }

        private void Button_SelectAll_Click(object sender, EventArgs e)
        {
            this.DataGrid_Main.SelectAll();
        }

        private void Button_Delete_Click(object sender, EventArgs e)
        {
            if (DataGrid_Main.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择至少一个公式。", "信息提示", MessageBoxButtons.OK);
                return;
            }
            else if (OnDeleteParameters != null)
            {
                // Rows are read back through DataBoundItem, which refers to the same PlanStateInfo
                // objects held in _planStateInfoList.
                List<PlanStateInfo> list = new List<PlanStateInfo>(DataGrid_Main.SelectedRows.Count);

                //获取选中的方案集合
                foreach (DataGridViewRow item in DataGrid_Main.SelectedRows)
                {
                    PlanStateInfo row = item.DataBoundItem as PlanStateInfo;
                    list.Add(row);
                }

                // When every listed row is selected, the first entry of the selection is dropped,
                // so not all listed rows are sent for deletion.
                if (list.Count == _planStateInfoListView.Count)
                {
                    list.RemoveAt(0);
                }

                foreach (var item in list)
                {
                    this._planStateInfoList.Remove(item);
                }

                // Subscribers receive only the remaining PlanParameter objects, and the form then
                // clears its list and recomputes against the plan as the handler left it.
                this.OnDeleteParameters(this, new CSEventArgs(list.Select(x => x.Parameter).ToList()));

                _planStateInfoList.Clear();
                this.StartCompute();
            }
        }

        private void Button_Copy_Click(object sender, EventArgs e)
        {
            if (DataGrid_Main.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择至少一个公式。", "信息提示", MessageBoxButtons.OK);
                return;
            }
            // Builds one forecast string per selected row, each ending with CRLF, in the order
            // SelectedRows yields them.
            StringBuilder s = new StringBuilder();
            //获取选中的方案集合
            foreach (DataGridViewRow item in DataGrid_Main.SelectedRows)
            {
                PlanStateInfo row = item.DataBoundItem as PlanStateInfo;
                s.Append(row.NextData);
                s.Append("\r\n");
            }
            // Clipboard access can fail while another process holds it, so the error is reported
            // instead of propagating.
            try
            {
                Clipboard.SetDataObject(s.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show("复制失败：剪贴板被其他线程或应用程序占用。\n" + exp.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
