/*
 * Computes a per-period multiplier plan for a repeated bet and shows it in a grid. A click on the
 * calculate button reads the period count, bet count, unit cost, prize and one of three profit
 * targets into a TimesCount. CountTimesList then asks CountSingeTimes for the smallest multiplier
 * in each period that meets the target and stores the rows in the single CodeType kept under the
 * key 倍投计算. CountSingeTimes carries the running outlay, and in cumulative mode the last gain,
 * inside the TimesCount, so periods must be computed in order. The grid is filled directly after
 * the calculation, and its virtual-mode callback serves values from the same list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IntelligentPlanning.ExDataGridView;

namespace IntelligentPlanning.CustomControls
{
    public partial class beitou : UserControl
    {
        int d = 0;
        /// <summary>
        /// Created in beitou_Load; holds one CodeType under 倍投计算 whose TimesList is the computed
        /// plan read by both the click handler and CellValueNeeded.
        /// </summary>
        Dictionary<string, ConfigurationStatus.CodeType> CodeTypeDic = null;

        public beitou()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets up the seven grid columns and hooks the virtual-mode value callbacks; called once
        /// from beitou_Load. Sorting is turned off on each column, and the last column fills the
        /// remaining width.
        /// </summary>
        private void LoadTimesList()
        {
            List<int> widthList = new List<int>() { 1, 1, 1, 1, 1, 1, 1 };
            List<string> headerTextList = new List<string>() { "期号", "倍数", "当期投入", "累计投入", "收益", "利润", "收益率%" };
            List<int> columnWidthList = new List<int>() { 50, 120, 120, 120, 120, 120, 100 };
            List<bool> columnReadOnlyList = new List<bool>() { true, false, true, true, true, true };
            List<bool> alignCenterList = new List<bool>() { true, true, true, true, true, true };

            Egv_TimesList.LoadInitialization(widthList, headerTextList, columnWidthList, columnReadOnlyList, alignCenterList, null);
            Egv_TimesList.MultiSelect = false;
            Egv_TimesList.EnableHeadersVisualStyles = false;

            Egv_TimesList.VirtualMode = true;  //虚拟模式

            Egv_TimesList.ColumnHeadersHeight = 30;
            Egv_TimesList.ColumnHeadersDefaultCellStyle.BackColor = AppInfo.redBackColor;
            Egv_TimesList.ColumnHeadersDefaultCellStyle.ForeColor = AppInfo.whiteColor;

            Egv_TimesList.CellValueNeeded += new DataGridViewCellValueEventHandler(Egv_TimesList_CellValueNeeded);
            Egv_TimesList.CellValuePushed += new DataGridViewCellValueEventHandler(Egv_TimesList_CellValuePushed);

            for (int i = 0; i < Egv_TimesList.ColumnCount; i++)
            {
                Egv_TimesList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            Egv_TimesList.Columns[Egv_TimesList.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        private void Egv_TimesList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DataGridViewCell cell = this.Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            catch
            { }
        }
        /// <summary>
        /// Supplies cell text in virtual mode from the row at the same index in TimesList,
        /// formatting money to two decimals and the ratio with a percent sign. Any failure, such as
        /// a lookup before beitou_Load has created the dictionary or a row past the end of the
        /// list, is swallowed by the catch and leaves the cell value unset.
        /// </summary>
        private void Egv_TimesList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                ConfigurationStatus.CodeType pCodeType = CodeTypeDic["倍投计算"];

                // Nothing to show before the first calculation.
                if (Egv_TimesList.RowCount == 0 || pCodeType.TimesList.Count == 0)
                    return;
                DataGridViewCell cell = this.Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                ConfigurationStatus.TimesData pTimes = pCodeType.TimesList[e.RowIndex];
                string s = "";
                if (e.ColumnIndex == 0)
                    s = pTimes.Expect.ToString();
                else if (e.ColumnIndex == 1)
                    s = pTimes.Times.ToString();
                else if (e.ColumnIndex == 2)
                    s = pTimes.Output.ToString("0.00");
                else if (e.ColumnIndex == 3)
                    s = pTimes.TotalOutput.ToString("0.00");
                else if (e.ColumnIndex == 4)
                    s = pTimes.Input.ToString("0.00");
                else if (e.ColumnIndex == 5)
                    s = pTimes.Gain.ToString("0.00");
                else if (e.ColumnIndex == 6)
                    s = pTimes.GainRatio.ToString("0.00") + "%";

                e.Value = s;
            }
            catch { }
        }

        private void beitou_Load(object sender, EventArgs e)
        {
            LoadTimesList();

            // Index 1 selects 3 periods and a 20% ratio as the defaults.
            Cbb_Cycle.SelectedIndex = 1;
            Cbb_Times1.SelectedIndex = 1;

            // The plan list starts empty, so the grid callback returns early until a calculation
            // runs.
            CodeTypeDic = new Dictionary<string, ConfigurationStatus.CodeType>();
            CodeTypeDic["倍投计算"] = new ConfigurationStatus.CodeType(null);
        }


        /// <summary>
        /// Shared CheckedChanged handler for all three mode radios: enables only the inputs that
        /// belong to the checked mode.
        /// </summary>
        private void Rdb_Times1_CheckedChanged(object sender, EventArgs e)
        {
            Lbl_Times1.Enabled = Cbb_Times1.Enabled = Rdb_Times1.Checked;

            Txt_Times2.Enabled = Rdb_Times2.Checked;

            Lbl_Times3_1.Enabled = Lbl_Times3_2.Enabled = Txt_Times3_1.Enabled = Txt_Times3_2.Enabled = Rdb_Times3.Checked;
        }

        /// <summary>
        /// Returns the first checked mode radio, or null if none is checked.
        /// </summary>
        RadioButton GetTimesType()
        {
            RadioButton rdb = null;
            List<RadioButton> rdbList = new List<RadioButton>() { Rdb_Times1, Rdb_Times2, Rdb_Times3 };

            foreach (RadioButton r in rdbList)
            {
                if (r.Checked)
                {
                    rdb = r;
                    break;
                }
            }

            return rdb;
        }

        /// <summary>
        /// Builds a new TimesCount from the form inputs and the chosen mode and hands it back
        /// through the ref argument. Returns false only when a cumulative-mode box is empty;
        /// non-numeric text makes Convert throw to the caller. Every mode seeds times with a base
        /// multiplier of 1 per period, which CountSingeTimes scales up.
        /// </summary>
        bool GetTimesCount(ref ConfigurationStatus.TimesCount pTimesInfo)
        {
            pTimesInfo = new ConfigurationStatus.TimesCount();

            pTimesInfo.Cycle = Convert.ToInt32(Cbb_Cycle.Text);
            pTimesInfo.Number = Convert.ToInt32(txt_number.Text);
            pTimesInfo.Money = Convert.ToDouble(tb_chengben.Value.ToString() ?? "");
            pTimesInfo.Mode = Convert.ToDouble(Txt_Mode.Text);

            RadioButton rdbTimesType = GetTimesType();
            if (rdbTimesType == Rdb_Times1)
            {
                pTimesInfo.GainRatio = Convert.ToDouble(Cbb_Times1.Text);

                pTimesInfo.Type = ConfigurationStatus.TimesType.GainRatio;	//收益比率
                pTimesInfo.TypeString = "收益比率";

                for (int i = 0; i < pTimesInfo.Cycle; i++)
                {
                    pTimesInfo.times.Add(1);
                }
            }
            else if (rdbTimesType == Rdb_Times2)
            {
                pTimesInfo.GainFix = Convert.ToDouble(Txt_Times2.Text);

                pTimesInfo.Type = ConfigurationStatus.TimesType.GainFix;	 //固定收益
                pTimesInfo.TypeString = "固定收益";

                for (int i = 0; i < pTimesInfo.Cycle; i++)
                {
                    pTimesInfo.times.Add(1);
                }
            }
            else if (rdbTimesType == Rdb_Times3)
            {
                // CheckTextBoxIsNull returns true for an empty box, so true here means stop.
                if (CheckTextBoxIsNull(Txt_Times3_1, Lbl_Times3_1.Text))
                    return false;
                if (CheckTextBoxIsNull(Txt_Times3_2, Lbl_Times3_2.Text))
                    return false;

                pTimesInfo.SumBegin = Convert.ToDouble(Txt_Times3_1.Text);
                pTimesInfo.SumStep = Convert.ToDouble(Txt_Times3_2.Text);

                pTimesInfo.Type = ConfigurationStatus.TimesType.Sum;		 //累加利润
                pTimesInfo.TypeString = "累加利润";

                for (int i = 0; i < pTimesInfo.Cycle; i++)
                {
                    pTimesInfo.times.Add(1);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when the box is empty, after showing a message that names the field and
        /// moving focus to the box.
        /// </summary>
        bool CheckTextBoxIsNull(TextBox pTextBox, string pHint)
        {
            bool flag = false;

            if (pTextBox.Text == "")
            {
                CommFunc.PublicMessageAll(string.Format("[{0}] 不能为空！", pHint), "");
                pTextBox.Focus();
                flag = true;
            }

            return flag;
        }

        /// <summary>
        /// Rebuilds TimesList one period at a time, numbering the periods from 1. The order matters
        /// because each CountSingeTimes call adds to pTimeInfo.TotalOutput. If a period has no
        /// multiplier that meets the target, a message is shown and the list keeps only the periods
        /// already found.
        /// </summary>
        void CountTimesList(ConfigurationStatus.CodeType pCodeType, ConfigurationStatus.TimesCount pTimeInfo)
        {
            pCodeType.TimesList.Clear();

            for (int i = 1; i <= pTimeInfo.Cycle; i++)
            {
                ConfigurationStatus.TimesData pTimes = new ConfigurationStatus.TimesData();

                pTimes.Expect = i;
                if (CountSingeTimes(pTimeInfo, pTimeInfo.times[i - 1], pTimes) == -1)
                {
                    CommFunc.PublicMessageAll("该计划不适合投注，无法达到你设置的盈利，请更改一下参数！", "");
                    return;
                }

                pCodeType.TimesList.Add(pTimes);
            }
        }

        ConfigurationStatus.TimesData GetOneTimes(ConfigurationStatus.TimesCount pTimeInfo)
        {
            ConfigurationStatus.TimesData pTimes = new ConfigurationStatus.TimesData();

            pTimes.Expect = 1;
            pTimes.Times = 1;

            pTimes.TotalOutput = pTimes.Output = pTimeInfo.Money * pTimeInfo.Number;
            pTimes.Input = pTimeInfo.Mode;
            pTimes.Gain = pTimes.Input - pTimes.TotalOutput;
            pTimes.GainRatio = pTimes.Gain / pTimes.TotalOutput * 100;

            return pTimes;
        }

        /// <summary>
        /// Finds the smallest factor i below 10,000,000 for which the multiplier i*times meets the
        /// target, given the outlay of earlier periods in pTimeInfo.TotalOutput; returns i, or -1
        /// if none does. Example with cost 2, 300 bets, prize 1000, a 20% target and a running
        /// outlay of 0. Period 1 at i=1 gives outlay 600, gain 400 and ratio 66.67%, so the
        /// multiplier is 1. In period 2, i=1 gives gain -200 and i=2 gives 11.1%; i=3 gives a total
        /// outlay of 2400, gain 600 and ratio 25%, so the multiplier is 3.
        /// </summary>
        int CountSingeTimes(ConfigurationStatus.TimesCount pTimeInfo, int times, ConfigurationStatus.TimesData pTimes = null)
        {
            int iTimes = -1;

            for (int i = 1; i < 10000000L; i++)
            {
                // Each unit of multiplier costs Money*Number and pays Mode. When Mode is not above
                // Money*Number, the gain does not grow with i, so a target missed at i=1 is never
                // reached and the loop runs to its limit.
                double output = pTimeInfo.Money * pTimeInfo.Number * i * times;
                double totalOutput = pTimeInfo.TotalOutput + output;
                double input = pTimeInfo.Mode * i * times;
                double gain = input - totalOutput;
                double gainRatio = gain / totalOutput * 100;

                if (pTimeInfo.Type == ConfigurationStatus.TimesType.GainRatio)
                {
                    if (gainRatio < pTimeInfo.GainRatio)
                        continue;
                }
                else if (pTimeInfo.Type == ConfigurationStatus.TimesType.GainFix)
                {
                    if (gain < pTimeInfo.GainFix)
                        continue;
                }
                else if (pTimeInfo.Type == ConfigurationStatus.TimesType.Sum)
                {
                    // In cumulative mode, each period's gain must beat the previous one by at
                    // least SumStep; SumBegin is then replaced by this gain so the next period
                    // builds on it. With start 0 and step 5, the first gain must reach 5, then the
                    // next must reach that gain plus 5.
                    if (gain < pTimeInfo.SumBegin + pTimeInfo.SumStep)
                        continue;
                    pTimeInfo.SumBegin = gain;
                }

                if (pTimes != null)
                {
                    pTimes.Times = i * times;
                    pTimes.Output = output;
                    pTimes.TotalOutput = totalOutput;
                    pTimes.Input = input;
                    pTimes.Gain = gain;
                    pTimes.GainRatio = gainRatio;
                }

                // Committed only on success, so a failed search leaves the running outlay
                // unchanged.
                pTimeInfo.TotalOutput = totalOutput;
                iTimes = i;

                break;
            }

            return iTimes;
        }

        /// <summary>
        /// Click handler of the calculate button, which never toggles because AutoCheck is off. A
        /// new TimesCount is built on each click, so state from an earlier calculation is not
        /// carried over.
        /// </summary>
        private void Ckb_TimesCount_CheckedChanged(object sender, EventArgs e)
        {
            ConfigurationStatus.TimesCount pTimesInfo = null;
            if (!GetTimesCount(ref pTimesInfo))
                return;

            ConfigurationStatus.CodeType pCodeType = CodeTypeDic["倍投计算"];
            CountTimesList(pCodeType, pTimesInfo); //设置倍数列表

            {
                // Rows are cleared and refilled from TimesList with the same formatting that
                // CellValueNeeded uses.
                Egv_TimesList.Rows.Clear();

                foreach (var pTimes in pCodeType.TimesList)
                {
                    int rowIndex = Egv_TimesList.Rows.Add();
                    Egv_TimesList.Rows[rowIndex].Cells[0].Value = pTimes.Expect.ToString();
                    Egv_TimesList.Rows[rowIndex].Cells[1].Value = pTimes.Times.ToString();
                    Egv_TimesList.Rows[rowIndex].Cells[2].Value = pTimes.Output.ToString("0.00");
                    Egv_TimesList.Rows[rowIndex].Cells[3].Value = pTimes.TotalOutput.ToString("0.00");
                    Egv_TimesList.Rows[rowIndex].Cells[4].Value = pTimes.Input.ToString("0.00");
                    Egv_TimesList.Rows[rowIndex].Cells[5].Value = pTimes.Gain.ToString("0.00");
                    Egv_TimesList.Rows[rowIndex].Cells[6].Value = pTimes.GainRatio.ToString("0.00") + "%";
                }
            }
        }
    }
}
