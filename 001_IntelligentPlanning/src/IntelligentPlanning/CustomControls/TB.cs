/*
 * Builds a rolling stake plan and shows it in a grid. On load the grid is set up in virtual mode
 * and fed from TL by row index. A click reads period count, note count, unit cost, prize, start
 * multiplier, periods per wave and target profit from the top panel. It then searches, wave by
 * wave, for the smallest two-decimal opening multiplier whose reinvested returns reach the target,
 * appending one TuiBo per period to TL. TL is filled before grid rows are added, so grid row N
 * always shows TL[N].
 */
using IntelligentPlanning.ExDataGridView;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public partial class TB : UserControl
    {
        /// <summary>
        /// Result rows in display order; cleared at the start of every calculation and read by
        /// index in CellValueNeeded.
        /// </summary>
        List<TuiBo> TL = new List<TuiBo>();

        private Dictionary<string, ConfigurationStatus.CodeType> CodeTypeDic = null;
        public TB()
        {
            InitializeComponent();
        }
        #region 推波结果列表
        /// <summary>
        /// 推波结果展示列表
        /// </summary>
        private void LoadTimesList()
        {
            List<int> columnsWidthList = new List<int>() { 1, 1, 1, 1, 1, 1, 1 };
            // Column order must match the column indexes used in CellValueNeeded and in the click
            // handler's cell writes: 0 is the wave number and 6 is the return rate.
            List<string> columnsNameList = new List<string>() { "波数","倍数", "当期投入", "累计投入", "收益", "利润", "回报率%" };
            List<int> columnsMinWidthList = new List<int>() { 50, 120, 120, 120, 120, 120, 100 };
            List<bool> editList = new List<bool>() { true, false, true, true, true, true };
            List<bool> readModelList = new List<bool>() { true, true, true, true, true, true };
            Egv_TimesList.LoadInitialization(columnsWidthList, columnsNameList, columnsMinWidthList, editList, readModelList);

            Egv_TimesList.MultiSelect = false;


            Egv_TimesList.EnableHeadersVisualStyles = false;
            Egv_TimesList.VirtualMode = true;
            Egv_TimesList.ColumnHeadersHeight = 30;
            Egv_TimesList.ColumnHeadersDefaultCellStyle.BackColor = AppInfo.redBackColor;
            Egv_TimesList.ColumnHeadersDefaultCellStyle.ForeColor = AppInfo.whiteColor;
            // In virtual mode the grid asks CellValueNeeded for each displayed cell's text.
            Egv_TimesList.CellValueNeeded += Egv_TimesList_CellValueNeeded;
            Egv_TimesList.CellValuePushed += Egv_TimesList_CellValuePushed;

            for (int i = 0; i < Egv_TimesList.ColumnCount; i++)
            {
                Egv_TimesList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            // The last column takes any width left over after the minimum widths.
            Egv_TimesList.Columns[Egv_TimesList.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


        }

        private void Egv_TimesList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DataGridViewCell dgvcell = Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            catch
            { }
        }
        /// <summary>
        /// Maps the row index to a TL entry and the column index to one of its fields. An empty
        /// grid or empty TL leaves the cell without a value, and any exception is swallowed, such
        /// as a row index past the end of TL.
        /// </summary>
        private void Egv_TimesList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (Egv_TimesList.RowCount == 0 || TL.Count == 0) return;
                DataGridViewCell dgvcell = Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                TuiBo tb = TL[e.RowIndex];
                string s = "";
                if (e.ColumnIndex == 0)
                {
                    s = tb.B;
                }
                else if (e.ColumnIndex == 1)
                {
                    s = tb.Beishu.ToString() ?? "";
                }
                else if (e.ColumnIndex == 2)
                {
                    s = tb.CurTouRu.ToString() ?? "";
                }
                else if (e.ColumnIndex == 3)
                {
                    s = tb.leiji.ToString() ?? "";
                }
                else if (e.ColumnIndex == 4)
                {
                    s = tb.CurShouyi.ToString() ?? "";
                }
                else if (e.ColumnIndex == 5)
                {
                    s = tb.Curlirun.ToString() ?? "";
                }
                else if (e.ColumnIndex == 6)//回报率
                {
                    // "P" shows the fraction as a percentage, so 0.25 displays as about 25.00%.
                    s = tb.ZongHuiBao.ToString("P");
                }

                e.Value = s;

            }
            catch
            {
            }
        }
        #endregion
        void TB_Load(object sender, EventArgs e)
        {
            LoadTimesList();
            CodeTypeDic = new Dictionary<string, ConfigurationStatus.CodeType>();
            CodeTypeDic["倍投计算"] = new ConfigurationStatus.CodeType(new Dictionary<string, ConfigurationStatus.TypeIndex>());
        }


        /// <summary>
        /// Recomputes the whole plan from the panel inputs and refills the grid.
        /// </summary>
        void Ckb_TimesCount_Click(object sender, EventArgs e)
        {
            TL.Clear(); //推波列表
            //起始累计值
            double TB_LeiJi = 0.0;
            //每注成本
            double TB_ChengBen = double.Parse(this.tb_chengben.Value.ToString() ?? "");
            //注数
            int TB_ZhuShu = int.Parse(this.tb_zhushu.Value.ToString() ?? "");
            //单注奖金
            double TB_JiangJin = double.Parse(this.tb_jiangjin.Value.ToString() ?? "");
            //赔率
            double TB_PeiLv = (TB_JiangJin - TB_ZhuShu * TB_ChengBen) / (TB_ZhuShu * TB_ChengBen);
            //固定利润
            double TB_LiRun = double.Parse(this.tb_guding.Value.ToString() ?? "");
            // In percent mode the fixed profit is zeroed here. It is recomputed per period from
            // that period's stake, so the first opening estimate targets recovery only.
            if (isbaifenbi.Checked) TB_LiRun = 0;
            //波次计数
            int BoCi = 0;
            //期数
            int Zt_QiShu = int.Parse(this.tb_qishu.Value.ToString() ?? "");
            //推波几期
            int ZhouQi = int.Parse(this.tb_zhouqi.Value.ToString() ?? "");

            //验证是否能整除推期，如果余数为0则包次为整除次，否则波次为整除次+1
            //一共波次
            int ZhouQi_Count = Zt_QiShu % ZhouQi == 0 ? Zt_QiShu / ZhouQi : (Zt_QiShu / ZhouQi) + 1;
            //推几期，
            int Zt_ZhouQi = ZhouQi;
            //循环计数,死循环用
            int i = 0;

            // Runs ceil(periods / periods-per-wave) waves: 10 and 2 give 5 waves. Every wave spans
            // the full ZhouQi periods, so 10 and 3 give 4 waves and 12 rows.
            while (BoCi < ZhouQi_Count)
            {
                //第一步计算出本阶段的累计成本的总和
                double AllCaiJin = 0;
                // Estimates the opening stake so that the wave returns the target plus earlier
                // principal. With defaults, the unit cost is 60*2=120 and
                // PeiLv=(193-120)/120≈0.608. That gives 100/(1.608*2-1)≈45.11, multiplier ≈0.375,
                // truncated to 0.37, stake 44.40.
                AllCaiJin = (TB_LiRun + TB_LeiJi) / ((TB_PeiLv + 1) * Zt_ZhouQi - 1);
                //第二步计算出第一期的倍数
                double TB_Beishu = AllCaiJin / (TB_ZhuShu * TB_ChengBen);
                //倍数截断到2位小数

                TB_Beishu = ((int)(TB_Beishu * 100)) / 100.0d;

                // Stake recomputed from the truncated multiplier so it matches a two-decimal
                // multiplier.
                AllCaiJin = TB_Beishu * (TB_ZhuShu * TB_ChengBen);
                //验证这个累计成本是不是满足在这么多期后收益回报是否满足
                #region 如果出现循环，那么必须先循环360度调整
                while (i < 100000)
                {
                    // i is shared by all waves and capped in total. Once it reaches 100000, later
                    // waves skip the search and add no rows, yet LeiJi still grows.
                    i++;
                    int c = 0;

                    //上期结算倍数
                    double p = TB_Beishu;
                    //本期投入
                    double TB_HandOut = 0;
                    //本期收益
                    double JDBeishu = 0;
                    //本期累计利润
                    double jccLiRun = 0;
                    // Rows of one attempt are kept here and reach TL only if the attempt is
                    // accepted.
                    List<TuiBo> templist=new List<TuiBo>();
                    while (c < Zt_ZhouQi)
                    {
                        //上期倍数*总成本=本次金额
                        TB_HandOut = p * (TB_ZhuShu * TB_ChengBen);
                        // Stake rounded to two decimals through a string round-trip.
                        TB_HandOut = double.Parse(TB_HandOut.ToString("0.00"));
                        //本期收益，当期投入*（赔率+1）
                        JDBeishu = TB_HandOut * (TB_PeiLv+1);
                        //算出本期的累计利润
                        jccLiRun = JDBeishu - AllCaiJin-TB_LeiJi;
                        //回报率
                        double TB_HuiBao = jccLiRun / (AllCaiJin + TB_LeiJi);

                        //如果做百分比利润
                        if (this.isbaifenbi.Checked)
                        {
                            // Percent target is this period's stake times the percentage: a 72.00
                            // stake at 10% gives 7.2. The acceptance test uses the last period's
                            // value.
                            TB_LiRun = TB_HandOut * int.Parse(this.baifenbi.Value.ToString() ?? "") / 100;
                        }

                        #region 推波列表数据赋值
                        TuiBo temp = new TuiBo();
                        p = double.Parse(p.ToString("0.00"));
                        temp.Beishu = p;
                        temp.CurTouRu = TB_HandOut;
                        // The same on every row of a wave: earlier waves' opening stakes plus this
                        // wave's.
                        temp.leiji = double.Parse((TB_LeiJi + AllCaiJin).ToString("0.00"));
                        temp.CurShouyi = JDBeishu;
                        temp.Curlirun = double.Parse(jccLiRun.ToString("0.00"));
                        temp.ZongHuiBao = TB_HuiBao;
                        templist.Add(temp);
                        // The next period reinvests the whole return, rounded with Math.Round to
                        // two decimals. Example: 71.41/120≈0.595 becomes 0.60, so the stake is
                        // 72.00, the return 115.80 and the profit 71.40. That is below 100, so the
                        // multiplier steps to 0.38.
                        p = JDBeishu / (TB_ZhuShu * TB_ChengBen);
                        //每期倍数，小数点后2位，0.001肯定是不允许的
                        p = Math.Round(p * 100) / 100;
                        #endregion
                        c++;
                    }

                    //如果推到中间的时候已经存在中奖情况
                    if (jccLiRun>=TB_LiRun && TB_Beishu >= double.Parse(tb_beishu.Value.ToString() ))
                    {
                        //中间一段循环需要插入
                        int ji = 0;
                        // Reached when the last period's profit meets the target and the
                        // multiplier is at least the start-multiplier input.
                        foreach (var item in templist)
                        {  
                            // The wave number appears only on the wave's first row.
                            item.B = (ji == 0 ? (BoCi + 1).ToString() + "" : "");
                            // "y" marks the wave's last row for highlighting when the grid is
                            // filled.
                            item.backColor= (ji == Zt_ZhouQi - 1 ? "y" : "");
                            TL.Add(item);
                            ji++;
                        }
                        break;
                    }
                    else
                    {
                        // Steps by 0.01 up to 500 and by 1.0 above that, which keeps the attempt
                        // count lower for large multipliers.
                        if (TB_Beishu > 500)
                        {
                            TB_Beishu = TB_Beishu + 1.0;
                        }
                        else
                        {
                            TB_Beishu = TB_Beishu + 0.01;
                        }                        
                        // Each attempt's profits are measured against the new opening stake.
                        AllCaiJin = TB_Beishu * (TB_ZhuShu * TB_ChengBen);
                    }                       
                }
                #endregion
                //保存上期本金，作为下期的累计成本
                TB_LeiJi = TB_LeiJi + AllCaiJin;
                // Later waves must also cover every earlier wave's opening stake.
                BoCi++;
            }



            // Rows are added in TL order, so grid index matches the TL index that CellValueNeeded
            // reads.
            Egv_TimesList.Rows.Clear();
            foreach (TuiBo tb in TL)
            {
                int index = Egv_TimesList.Rows.Add();
                // Last row of each wave gets a light blue background.
                if(tb.backColor=="y")
                    Egv_TimesList.Rows[index].DefaultCellStyle.BackColor = Color.FromArgb(183, 219, 255);

                // Same formatting as CellValueNeeded, column for column.
                Egv_TimesList.Rows[index].Cells[0].Value = tb.B;
                Egv_TimesList.Rows[index].Cells[1].Value = tb.Beishu.ToString() ?? "";
                Egv_TimesList.Rows[index].Cells[2].Value = tb.CurTouRu.ToString() ?? "";
                Egv_TimesList.Rows[index].Cells[3].Value = tb.leiji.ToString() ?? "";
                Egv_TimesList.Rows[index].Cells[4].Value = tb.CurShouyi.ToString() ?? "";
                Egv_TimesList.Rows[index].Cells[5].Value = tb.Curlirun.ToString() ?? "";
                Egv_TimesList.Rows[index].Cells[6].Value = tb.ZongHuiBao.ToString("P");
            }

        }
    }
    /// <summary>
    /// One period of the plan, as shown in one grid row.
    /// </summary>
    public class TuiBo
    {
        /// <summary>
        /// 波数
        /// </summary>
        public string B = "";
        /// <summary>
        /// 倍数
        /// </summary>
        public double Beishu = 0.0;
        /// <summary>
        /// 当期投入
        /// </summary>
        public double CurTouRu = 0.0;
        /// <summary>
        /// 累计投入
        /// </summary>
        public double leiji = 0.0;
        /// <summary>
        /// 当期收益
        /// </summary>
        public double CurShouyi = 0.0;
        /// <summary>
        /// 当期利润
        /// </summary>
        public double Curlirun = 0.0;
        /// <summary>
        /// 回报率
        /// </summary>
        public double ZongHuiBao = 0.0;


        /// <summary>
        /// 行背景标记
        /// </summary>
        public string backColor = "";
    }
}
