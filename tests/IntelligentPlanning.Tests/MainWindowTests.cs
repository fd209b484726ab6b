/*
 * Drives the main window end to end on its own STA thread against the local server that
 * stubs/server/start.sh starts. The test picks a lottery and shows the window, then waits for the
 * first load to finish. It checks that the newest draw reaches the client's DataManager and that
 * the plan grid gets rows. It then switches lottery and checks the first ten listed draws against
 * the feed downloaded directly, and switches back to see draws appear at once. WaitFor pumps
 * WinForms messages while it polls, so timer and Invoke work keeps running during every wait.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using IntelligentPlanning.CP.app;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// 主窗口启动：选彩种 -> 第一次加载 -> 开奖进入数据管理器和计划面板；切换彩种后显示该彩种自己的开奖源。
    /// 对着本机替身服务器（stubs/server/start.sh，未运行时由这里启动）。
    /// </summary>
    [Collection("CoreApp")]
    public class MainWindowTests
    {
        /// <summary>
        /// Public static field on IntelligentPlanning.Program, found by reflection; the test puts
        /// its window there for the run and clears it in the finally block.
        /// </summary>
        static readonly FieldInfo MainApp = typeof(MainWindow).Assembly.GetType("IntelligentPlanning.Program").GetField("MainApp");

        /// <summary>
        /// Evaluated at most once per AppDomain, so the start script runs once however many tests
        /// read Value; true only when the script exits with code 0.
        /// </summary>
        static readonly Lazy<bool> StandIn = new Lazy<bool>(() =>
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "server", "start.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/')) ?? throw new DirectoryNotFoundException("stubs/server");
            Process p = Process.Start(new ProcessStartInfo("bash", "stubs/server/start.sh") { WorkingDirectory = dir, UseShellExecute = false });
            p.WaitForExit();
            return p.ExitCode == 0;
        });

        /// <summary>
        /// 窗口在自己的 STA 线程上运行。数据变化经 CoreApp.Invoke 排到 WPF 替身的 Dispatcher，由建 Application
        /// 的线程的消息循环（替身的 WinForms 计时器）执行；每个 AppDomain 只有一个 Application，别的测试可能已在
        /// 别的线程上建过，换成本线程的。Mono 的计时器只在已有消息队列的线程上运行，所以先让本线程建好队列。
        /// </summary>
        internal static void RunOnUiThread(Action body)
        {
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    Application.DoEvents();
                    typeof(System.Windows.Application).GetProperty("Current").SetValue(null, null);
                    new System.Windows.Application();
                    body();
                }
                catch (Exception e) { error = e; }
            });
            // WinForms controls and the WPF Application both need an STA thread, and the apartment
            // must be set before Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Blocks the test thread until body ends; a captured exception is rethrown with its
            // original stack, so an assertion failure inside body fails the test.
            ui.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Checks done every 50 ms and returns false once `seconds` (default 60) have passed;
        /// DoEvents between checks lets this thread's queued UI work run.
        /// </summary>
        static bool WaitFor(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Control window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        static void Choose(ComboBox lottery, string name)
        {
            // Matches items by their ToString text; a name not in the list gives index -1, which
            // clears the selection.
            lottery.SelectedIndex = lottery.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf(name);
        }

        [Fact]
        public void 选赛车启动_开奖进入数据管理器和计划面板_切换到TON显示TON的开奖_再选赛车随即显示赛车的开奖()
        {
            Assert.True(StandIn.Value);
            RunOnUiThread(() =>
            {
                MainWindow window = new MainWindow();
                MainApp.SetValue(null, window);
                try
                {
                    ComboBox lottery = Find<ComboBox>(window, "Cmb_Lottery");
                    ListView draws = Find<ListView>(window, "Lvw_Data");
                    Label state = Find<Label>(window, "Lbl_State");
                    Choose(lottery, "河内震东赛币赛车");
                    // 载入时建下载线程，第一次加载随即开始
                    window.Show();
                    Assert.True(WaitFor(() => state.Text == "加载成功"), "第一次加载没有结束");
                    Assert.NotEmpty(draws.Items);
                    // The first row holds the newest term, read as a number to compare with Term
                    // in the data source.
                    long newest = Convert.ToInt64(draws.Items[0].Text);
                    Assert.True(WaitFor(() => CoreApp.Current.CurrentClient.DataManager.DataSource.Any(x => x.Term == newest)), "最新一期没有进入数据管理器");
                    Assert.True(WaitFor(() => window.Controls.Find("dataGridView1", true).OfType<DataGridView>().Any(x => x.Rows.Count > 0)), "计划面板没有计划行");

                    Choose(lottery, "财源TON波场分分彩");
                    Assert.True(WaitFor(() => draws.Items.Count >= 10), "TON 没有开奖");
                    // Each feed entry becomes the list view's form: the leading "20" is cut from
                    // expect and commas are removed from opencode, so expect="2012345"
                    // opencode="1,2,3" yields "12345\t123".
                    string feed = new WebClient().DownloadString("https://xj.planserver.example/tonbhffc.xml");
                    var rows = Regex.Matches(feed, "expect=\"20(\\d+)\" opencode=\"([^\"]+)\"").Cast<Match>()
                        .Select(m => m.Groups[1].Value + "\t" + m.Groups[2].Value.Replace(",", "")).ToList();
                    // Only the first ten rows are compared; each must match some feed entry.
                    for (int i = 0; i < 10; i++)
                        Assert.Contains(draws.Items[i].Text + "\t" + draws.Items[i].SubItems[1].Text, rows);

                    // 再选赛车：五分钟一期，不等下一期，开奖列表和最新开奖随即有赛车的开奖
                    Choose(lottery, "河内震东赛币赛车");
                    Label current = Find<Label>(window, "Lbl_Current");
                    // Shorter 15-second limit, as the draws must appear without waiting for the
                    // next period.
                    Assert.True(WaitFor(() => draws.Items.Count > 0 && current.Text != "", 15), "再选赛车后没有开奖");
                    // The other lottery's rows were matched with commas removed, so a comma in the
                    // code column shows the list now holds this lottery's draws.
                    Assert.Contains(",", draws.Items[0].SubItems[1].Text);
                }
                finally
                {
                    // Runs even after a failed assertion, so the window is closed and MainApp
                    // cleared before the exception leaves the thread.
                    window.Close();
                    MainApp.SetValue(null, null);
                }
            });
        }
    }
}
