/*
 * Lets the user pick a lottery and shows its draws, a countdown to the next draw, alarms and a
 * hosted plan panel. Choosing a lottery logs off the previous client and rebuilds the core
 * application, AppInfo.Current, the download threads, the plan panel and the alarm manager for the
 * new choice. Download threads call back into the public members, and RefreshData both fills the
 * list and feeds the rows to the current client's data manager. Background results are dropped
 * when AppInfo.Current has been replaced since they started, so a late reply from the old lottery
 * never overwrites the new one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.CP.core;
using IntelligentPlanning.CustomControls;
using IntelligentPlanning.WorkThread;

namespace IntelligentPlanning
{
    /// <summary>
    /// 主窗口：选择彩种，启动核心和下载线程，显示开奖、倒计时、警报和公式计划
    /// </summary>
    public partial class MainWindow : Form
    {
        #region 变量
        /// <summary>
        /// 随程序发布的彩种配置（AppConfig_{cName}.xml），每个配置列出属于它的彩种
        /// </summary>
        private static readonly string[] cNames = { "ssc", "bjpk10", "hk6" };
        /// <summary>
        /// Created on Load and rebuilt on each later lottery change; its threads are closed on
        /// FormClosed.
        /// </summary>
        private MainThread mainThread = null;
        /// <summary>
        /// Hosted inside Pnl_Plan and replaced on every lottery change.
        /// </summary>
        private GSJH gsjh = null;
        /// <summary>
        /// Exists only when the current app allows alarms.
        /// </summary>
        private LotteryAlarmManager alarmManager = null;
        //距下一期开奖的秒数
        private int countDown = 0;
        /// <summary>
        /// Issue number shown in the countdown label.
        /// </summary>
        private string nextExpect = "";
        /// <summary>
        /// True while a next-issue fetch is queued, so ticks during the fetch do not queue a second
        /// one.
        /// </summary>
        private bool countDownLoading = false;

        /// <summary>
        /// 彩种下拉框的一项
        /// </summary>
        private class LotteryItem
        {
            /// <summary>
            /// Name of the config this item was read from; it is copied into Public.cName when the
            /// item is selected.
            /// </summary>
            public string cName;
            public string ID;
            public string Name;
            public override string ToString() { return Name; }
        }
        #endregion

        #region 下载线程使用的成员
        /// <summary>
        /// 自动刷新
        /// </summary>
        public bool GetAutomationState { get { return Ckb_Automation.Checked; } }

        /// <summary>
        /// 开奖数据目录（以分隔符结尾）
        /// </summary>
        public string OpenDataPath { get { return Application.StartupPath + AppInfo.cOpenCode; } }

        /// <summary>
        /// 第一次加载开始
        /// </summary>
        public void ThreadStart()
        {
            Lbl_State.Text = AppInfo.webConnection;
        }

        /// <summary>
        /// 第一次加载结束
        /// </summary>
        public void ThreadEnd()
        {
            Lbl_State.Text = AppInfo.webSuccess;
        }

        /// <summary>
        /// 显示下载的开奖数据（"期号\t号码"，新的在前），并导入当前用户的数据管理器
        /// </summary>
        public void RefreshData(List<string> pDataList, ConfigurationStatus.LotteryType pLottery)
        {
            // 切换彩种前发出的刷新不再使用
            if (AppInfo.Current == null || pLottery.ToString() != AppInfo.Current.Lottery.ID)
                return;
            // BeginUpdate and EndUpdate batch the redraw of the list while all rows are replaced.
            Lvw_Data.BeginUpdate();
            Lvw_Data.Items.Clear();
            foreach (string data in pDataList)
            {
                string[] row = data.Split('\t');
                if (row.Length > 1)
                    Lvw_Data.Items.Add(new ListViewItem(new string[] { row[0], row[1] }));
            }
            Lvw_Data.EndUpdate();
            // The input is newest first, so item 0 is the latest draw.
            if (Lvw_Data.Items.Count > 0)
                Lbl_Current.Text = string.Format(AppInfo.cCurrentData, Lvw_Data.Items[0].Text, Lvw_Data.Items[0].SubItems[1].Text);

            // 与 CoreClient 导入历史数据相同：期号去掉开头的"20"，每行"期号\t号码\t时间"，先出的期在前
            int numberLen = CoreApp.Current.CurrentLotteryInfo.NumberStringLen;
            StringBuilder sb = new StringBuilder();
            // Walks backwards so the import gets the oldest issue first.
            for (int i = pDataList.Count - 1; i >= 0; i--)
            {
                string[] row = pDataList[i].Split('\t');
                if (row.Length < 2 || row[0] == "" || row[1] == "")
                    continue;
                // Worked example: with NumberStringLen 2, "0105" becomes "01,05". With
                // NumberStringLen 1, "12345" becomes "1,2,3,4,5". Integer division drops any
                // trailing characters that do not fill a whole number.
                string code = row[1];
                // 时时彩的号码去掉了逗号，按号码宽度拆开
                if (code.IndexOf(',') < 0)
                    code = string.Join(",", Enumerable.Range(0, code.Length / numberLen).Select(x => code.Substring(x * numberLen, numberLen)));
                // For example, "2012345" becomes "12345".
                sb.Append(row[0].StartsWith("20") ? row[0].Substring(2) : row[0]);
                // Every row is stamped with the current time, not with the actual draw time.
                sb.Append("\t").Append(code).Append("\t").Append(DateTime.Now.ToString(AppInfo.cTimeFormat)).Append(AppInfo.cWrap);
            }
            // Columns are split on tab, and numbers on comma, pipe or space.
            if (sb.Length > 0)
                CoreApp.Current.CurrentClient.DataManager.ImportData(sb.ToString(), new string[] { "\t" }, new string[] { ",", "|", " " }, true);
        }
        #endregion

        #region 初始化
        /// <summary>
        /// The combo is filled before Load. Load then selects item 0, which runs the selection
        /// handler.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            LoadLotteryList();
            LoadConfig();
        }

        /// <summary>
        /// 列出各配置中的彩种
        /// </summary>
        private void LoadLotteryList()
        {
            // Each new ApplicationLinker reads the config named by Public.cName, so the value is
            // switched for each config and restored afterwards.
            string cName = Public.cName;
            foreach (string name in cNames)
            {
                Public.cName = name;
                foreach (XElement info in new ApplicationLinker().GetAppConfig().Element("LotteryInfos").Elements("LotteryInfo"))
                    Cmb_Lottery.Items.Add(new LotteryItem { cName = name, ID = info.Attribute("ID").Value, Name = info.Attribute("Name").Value });
            }
            Public.cName = cName;
        }

        /// <summary>
        /// 读取系统设置（FrmSystem 保存的 Config.xml）
        /// </summary>
        private void LoadConfig()
        {
            string xmlFile = CommFunc.getDllPath() + @"\Config.xml";
            if (!File.Exists(xmlFile))
                return;
            // A missing Sound or OpenTips node throws, and the exception is swallowed, leaving the
            // later settings at their defaults. Only DarkRed is optional.
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlFile);
                AppInfo.PlaySound = xmlDocument.SelectSingleNode("Config/Sound").InnerText == "True";
                AppInfo.PlayHint = xmlDocument.SelectSingleNode("Config/OpenTips").InnerText == "True";
                XmlNode darkRed = xmlDocument.SelectSingleNode("Config/DarkRed");
                if (darkRed != null)
                    AppInfo.DarkRed = darkRed.InnerText == "True";
            }
            catch { }
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Setting the index fires Cmb_Lottery_SelectedIndexChanged while mainThread is still
            // null. That handler builds the core app and plan panel but skips rebuilding the
            // threads, which are created once on the next line.
            if (Cmb_Lottery.SelectedIndex < 0)
                Cmb_Lottery.SelectedIndex = 0;
            // 句柄已存在且 Program.MainApp 已设置：下载对象在构造时绑定 Program.MainApp.RefreshData
            mainThread = new MainThread();
            // Started last, so the first tick already sees a selected lottery.
            Tmr_CountDown.Start();
        }

        /// <summary>
        /// Shuts down in order: timer, threads, plan panel, then the logged-in client.
        /// </summary>
        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            Tmr_CountDown.Stop();
            if (mainThread != null)
                mainThread.CloseThreadList();
            if (gsjh != null)
                gsjh.Close();
            if (CoreApp.Current != null)
                CoreApp.Current.Logoff();
        }
        #endregion

        #region 选择彩种
        /// <summary>
        /// Order matters: Public.cName must be set before the new ApplicationLinker is created, and
        /// CurrentLotteryInfo must be set before Login.
        /// </summary>
        private void Cmb_Lottery_SelectedIndexChanged(object sender, EventArgs e)
        {
            LotteryItem item = Cmb_Lottery.SelectedItem as LotteryItem;
            if (item == null)
                return;
            // 切换彩种：先退出当前用户，关闭原来的计划窗口和警报
            if (gsjh != null)
            {
                gsjh.Close();
                gsjh = null;
            }
            if (alarmManager != null)
            {
                // Detached so that the dropped manager can no longer rewrite Lst_Alarm.
                alarmManager.NewAlarm -= AlarmManager_NewAlarm;
                alarmManager = null;
            }
            if (CoreApp.Current != null)
                CoreApp.Current.Logoff();

            Public.cName = item.cName;
            AppLinker.SetCurrentAppLinker(new ApplicationLinker());
            CoreApp.SetCurrentApplication(new LotteryApp());
            // 历史数据按彩种 ID 保存
            CoreApp.Current.CurrentLotteryInfo = CoreApp.Current.AllLotteryInfos.First(x => x.ID == item.ID);
            // This new object is the identity that RefreshData and the countdown callback compare
            // against to discard stale results.
            AppInfo.Current = new ConfigurationStatus(item.Name);
            CoreApp.Current.Login(new LotteryClient(60));
            this.Text = CoreApp.Current.AppFullName;

            Lvw_Data.Items.Clear();
            Lbl_Current.Text = "";
            Lst_Alarm.Items.Clear();
            // Zero makes the next tick fetch the new lottery's issue. If an old fetch is still
            // pending, its result is discarded as stale and leaves zero in place, so the following
            // tick fetches again.
            countDown = 0;
            // 原下载线程的下载对象已有开奖，只在新一期时刷新窗口：重建下载线程，所选彩种像启动时一样先加载一次
            if (mainThread != null)
            {
                mainThread.CloseThreadList();
                mainThread = new MainThread();
            }

            gsjh = new GSJH();
            // A Form must stop being top-level before it can be added to a panel.
            gsjh.TopLevel = false;
            gsjh.Dock = DockStyle.Fill;
            Pnl_Plan.Controls.Add(gsjh);
            gsjh.Show();

            if (CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.ExtendProperties.AllowAlarm)
            {
                alarmManager = new LotteryAlarmManager();
                alarmManager.NewAlarm += AlarmManager_NewAlarm;
            }
        }

        /// <summary>
        /// Replaces the whole list with the alarms carried by the event.
        /// </summary>
        private void AlarmManager_NewAlarm(object sender, AlarmEventArgs e)
        {
            Lst_Alarm.Items.Clear();
            foreach (AlarmInfo alarm in e.AlarmInfos)
                Lst_Alarm.Items.Add(alarm.ToString());
        }
        #endregion

        #region 开奖倒计时
        private void Tmr_CountDown_Tick(object sender, EventArgs e)
        {
            if (countDown > 0)
            {
                countDown--;
                // Example: with countDown at 125, the decrement leaves 124 and the label shows
                // "00:02:04".
                Lbl_NextExpect.Text = string.Format(AppInfo.cNextExpect, nextExpect) + TimeSpan.FromSeconds(countDown).ToString(@"hh\:mm\:ss");
                return;
            }
            if (countDownLoading)
                return;
            // 取下一期要访问网络，放到后台线程
            countDownLoading = true;
            // Captured so the callback can tell whether the lottery changed during the fetch.
            ConfigurationStatus current = AppInfo.Current;
            ThreadPool.QueueUserWorkItem(x =>
            {
                ConfigurationStatus.IssueData issue = null;
                try
                {
                    // Any exception leaves issue null, which retries after 60 seconds.
                    issue = current.CheckTimeInOpenTime();
                }
                catch { }
                // 窗口已关闭时不再显示
                try
                {
                    // BeginInvoke throws once the window handle is gone; the outer catch ignores
                    // that.
                    this.BeginInvoke(new Action(() =>
                    {
                        // Cleared even for a stale result, so fetching resumes.
                        countDownLoading = false;
                        if (current != AppInfo.Current)
                            return;
                        if (issue == null)
                        {
                            // 没有线路时过一分钟再取
                            countDown = 60;
                            return;
                        }
                        nextExpect = issue.next_except;
                        // For example, "00:05:30" gives 330 seconds.
                        countDown = (int)TimeSpan.Parse(issue.formatted_next_time).TotalSeconds;
                    }));
                }
                catch { }
            });
        }
        #endregion

        #region 菜单
        private void Mnu_System_Click(object sender, EventArgs e)
        {
            new FrmSystem().ShowDialog(this);
        }

        private void Mnu_Information_Click(object sender, EventArgs e)
        {
            new FrmInformation().Show();
        }

        private void Mnu_Register_Click(object sender, EventArgs e)
        {
            new FrmUserLogin(0).ShowDialog(this);
        }

        private void Mnu_Recover_Click(object sender, EventArgs e)
        {
            new FrmRecover().ShowDialog(this);
        }

        /// <summary>
        /// 修改密码：使用注册得到的账号
        /// </summary>
        private void Mnu_Modify_Click(object sender, EventArgs e)
        {
            // Builds the account from the static login fields; LoginStatus is true only when a
            // login ID is set.
            ConfigurationStatus.AccountData account = new ConfigurationStatus.AccountData();
            account.ID = FrmUserLogin.LoginID;
            account.Name = FrmUserLogin.LoginName;
            account.Nick = FrmUserLogin.NickName;
            account.LoginStatus = FrmUserLogin.LoginID != "";
            FrmModify frmModify = new FrmModify(account);
            // 未登录时窗体在构造时已关闭
            if (!frmModify.IsDisposed)
                frmModify.ShowDialog(this);
        }

        /// <summary>
        /// 计划详情：按输入的计划编号从服务器读取计划内容
        /// </summary>
        private void Mnu_ViewPlan_Click(object sender, EventArgs e)
        {
            string id = Txt_PlanID.Text.Trim();
            if (id == "")
            {
                CommFunc.PublicMessageAll("请输入计划编号。", "");
                Txt_PlanID.Focus();
                return;
            }
            ConfigurationStatus.Plan plan = new ConfigurationStatus.Plan(id, AppInfo.Current.Lottery.Name, "", "", "", "", "", "0", "0", "0", "0", "0", "0", "", "", id, "");
            new FrmViewPlanRow(plan, FrmUserLogin.NickName).ShowDialog(this);
        }

        private void Mnu_TB_Click(object sender, EventArgs e)
        {
            ShowTool(new TB(), Mnu_TB.Text);
        }

        private void Mnu_BeiTou_Click(object sender, EventArgs e)
        {
            ShowTool(new beitou(), Mnu_BeiTou.Text);
        }

        /// <summary>
        /// 在对话框中显示计算工具
        /// </summary>
        private void ShowTool(UserControl tool, string title)
        {
            // Disposing the host form after the dialog closes also disposes the tool control added
            // to it.
            using (Form frm = new Form())
            {
                frm.Text = title;
                frm.ClientSize = tool.Size;
                frm.StartPosition = FormStartPosition.CenterParent;
                tool.Dock = DockStyle.Fill;
                frm.Controls.Add(tool);
                frm.ShowDialog(this);
            }
        }
        #endregion
    }
}
