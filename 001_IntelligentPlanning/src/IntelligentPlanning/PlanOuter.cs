/*
 * Shows, in a read-only box, one forecast line for each entry of the given GSJH's GSList that has
 * a current plan, an open code and AllowQunFa set. The designer's enabled one-second timer
 * rebuilds the text, and the copy button puts it on the clipboard. Closing the form clears the
 * static GSJH.planOuter.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 计划外接：列出各计划面板允许群发的当前计划，供复制发送
    /// </summary>
    public partial class PlanOuter : Form
    {
        private GSJH _gsjh;

        public PlanOuter(GSJH gsjh)
        {
            InitializeComponent();
            _gsjh = gsjh;
            ShowPlans();
        }

        /// <summary>
        /// 每个已算出预测的面板一行
        /// </summary>
        private void ShowPlans()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GS gs in _gsjh.GSList)
            {
                if (gs.CurrentPlan == null || string.IsNullOrEmpty(gs.opencode) || !gs.AllowQunFa)
                    continue;
                sb.Append(gs.GetDMSMForecastStringForm()).Append(AppInfo.cWrap);
            }
            // Assigning only on change keeps the scroll position and selection between ticks.
            if (Txt_Plan.Text != sb.ToString())
                Txt_Plan.Text = sb.ToString();
        }

        private void Tmr_Refresh_Tick(object sender, EventArgs e)
        {
            ShowPlans();
        }

        private void Ckb_Copy_Click(object sender, EventArgs e)
        {
            if (Txt_Plan.Text == "")
                return;
            Clipboard.SetDataObject(Txt_Plan.Text);
            CommFunc.PublicMessageAll("复制成功！", "");
        }

        private void PlanOuter_FormClosed(object sender, FormClosedEventArgs e)
        {
            GSJH.planOuter = null;
        }
    }
}
