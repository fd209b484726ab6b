/*
 * Hosts one tab per data plan from the current client's norm manager. Each tab's GS panel is
 * created lazily the first time the tab is shown and is recorded in GSList. While the form is
 * open, each data-source change from the data manager is forwarded to every created panel, so tabs
 * never opened get no updates. On close, the form unsubscribes and closes the shared planOuter
 * window if one exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.CP.core;

namespace IntelligentPlanning
{
    /// <summary>
    /// 公式计划：当前彩种的每个计划一页，每页一个 GS 面板
    /// </summary>
    public partial class GSJH : Form
    {
        /// <summary>
        /// 计划外接窗口，所有 GS 面板共用一个
        /// </summary>
        public static PlanOuter planOuter = null;

        /// <summary>
        /// 已创建的计划面板
        /// </summary>
        public List<GS> GSList = new List<GS>();

        private List<IDataPlan> _planList;
        private LotteryDataSourceManager _dataManager;

        public GSJH()
        {
            InitializeComponent();
            _planList = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.NormManager.GetDataPlanList();
            _dataManager = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.DataManager;
            foreach (IDataPlan plan in _planList)
                Tab_Plans.TabPages.Add(plan.Name);
            // 新的开奖数据交给每个计划面板
            _dataManager.DataSourceChanged += DataManager_DataSourceChanged;
            // Only the first tab gets its panel up front. With an empty plan list, ShowPlan simply
            // returns.
            ShowPlan(0);
        }

        /// <summary>
        /// 计划页第一次显示时创建它的 GS 面板
        /// </summary>
        private void ShowPlan(int index)
        {
            // A SelectedIndex of -1 or an out-of-range index is ignored. A tab that already holds
            // a control is skipped, so each tab gets at most one GS.
            if (index < 0 || index >= _planList.Count || Tab_Plans.TabPages[index].Controls.Count > 0)
                return;
            GS gs = new GS(this);
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection.
            gs.TopLevel = false;
            gs.Dock = DockStyle.Fill;
            gs.title = _planList[index].Name;
            Tab_Plans.TabPages[index].Controls.Add(gs);
            gs.Show();
            GSList.Add(gs);
            gs.CurrentPlan = _planList[index];
        }

        private void Tab_Plans_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowPlan(Tab_Plans.SelectedIndex);
        }

        private void DataManager_DataSourceChanged(object sender, CSEventArgs e)
        {
            foreach (GS gs in GSList)
                gs.ExecuteCurrentPlan(_dataManager.DataSource);
        }

        private void GSJH_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing stops the data manager from calling into panels of a closed form.
            _dataManager.DataSourceChanged -= DataManager_DataSourceChanged;
            if (planOuter != null)
                planOuter.Close();
        }
    }
}
