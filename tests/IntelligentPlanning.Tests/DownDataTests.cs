using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// 下载线程的开奖源解析（WorkThread.DownData.GetWebDate）：每类开奖源一例，对着本机 HttpListener
    /// 给出的固定开奖源（AppInfo.DataUrl 指向它）。DownData 在构造时绑定 Program.MainApp.RefreshData。
    /// </summary>
    [Collection("CoreApp")]
    public class DownDataTests : IDisposable
    {
        static readonly Assembly App = typeof(MainWindow).Assembly;
        static readonly FieldInfo DataUrl = App.GetType("IntelligentPlanning.AppInfo").GetField("DataUrl");
        static readonly FieldInfo MainApp = App.GetType("IntelligentPlanning.Program").GetField("MainApp");

        readonly Dictionary<string, string> _feeds = new Dictionary<string, string>();
        readonly HttpListener _listener = new HttpListener();
        readonly object _oldDataUrl = DataUrl.GetValue(null);
        readonly MainWindow _window;

        public DownDataTests()
        {
            // 窗口只为绑定 RefreshData，不显示；不给测试线程装上 WinForms 的同步上下文，
            // 否则之后在本线程开始的异步下载把完成回调排到没有消息循环的线程上。
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            _window = new MainWindow();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add(url + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            DataUrl.SetValue(null, url);
            MainApp.SetValue(null, _window);
        }

        public void Dispose()
        {
            _listener.Close();
            DataUrl.SetValue(null, _oldDataUrl);
            MainApp.SetValue(null, null);
            _window.Dispose();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext c = _listener.GetContext();
                    string feed;
                    lock (_feeds)
                        _feeds.TryGetValue(c.Request.Url.AbsolutePath, out feed);
                    c.Response.StatusCode = feed == null ? 404 : 200;
                    byte[] body = Encoding.UTF8.GetBytes(feed ?? "not found");
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
            }
            catch (Exception) { }   // 监听关闭
        }

        /// <summary>开奖源与替身服务器的格式相同：旧的在前</summary>
        void Feed(string name, params string[] rows)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<xml>\n");
            foreach (string row in rows)
            {
                string[] r = row.Split(' ');
                sb.AppendFormat("<row expect=\"{0}\" opencode=\"{1}\" opentime=\"2026-12-14 10:00:00\"/>\n", r[0], r[1]);
            }
            lock (_feeds)
                _feeds["/" + name + ".xml"] = sb.Append("</xml>").ToString();
        }

        /// <summary>新建该彩种的下载对象取一次开奖源，返回它的开奖行；没有新数据时为 null</summary>
        static List<string> Fetch(ConfigurationStatus.LotteryType type)
        {
            object down = Activator.CreateInstance(App.GetType("IntelligentPlanning.WorkThread.DownData"), null, type);
            bool got = (bool)down.GetType().GetMethod("GetWebDate").Invoke(down, null);
            return got ? (List<string>)down.GetType().GetField("DataList").GetValue(down) : null;
        }

        [Fact]
        public void 时时彩_期号去掉20_号码去掉逗号()
        {
            Feed("hn5fc", "20261214001 1,2,3,4,5", "20261214002 6,7,8,9,0");
            Assert.Equal(new[] { "261214001\t12345", "261214002\t67890" }, Fetch(ConfigurationStatus.LotteryType.HN5FC));
        }

        [Fact]
        public void 赛车_保留逗号_一位号码补零()
        {
            Feed("vrsc", "20261214161 1,10,3,4,5,6,7,8,9,2");
            Assert.Equal(new[] { "261214161\t01,10,03,04,05,06,07,08,09,02" }, Fetch(ConfigurationStatus.LotteryType.VRSC));
        }

        [Fact]
        public void 六合彩_期号和号码照原样()
        {
            Feed("hk6", "2026347 45,42,47,38,41,35,26");
            Assert.Equal(new[] { "2026347\t45,42,47,38,41,35,26" }, Fetch(ConfigurationStatus.LotteryType.HK6));
        }

        [Fact]
        public void TON和ETH各取自己的开奖源()
        {
            foreach (string f in new[] { "ffc", "3fc", "5fc" })
            {
                Feed("tonbh" + f, "20261214001 1,1,1,1,1");
                Feed("ethbh" + f, "20261214001 2,2,2,2,2");
                ConfigurationStatus.LotteryType ton = (ConfigurationStatus.LotteryType)Enum.Parse(typeof(ConfigurationStatus.LotteryType), "TONBH" + f.ToUpper());
                ConfigurationStatus.LotteryType eth = (ConfigurationStatus.LotteryType)Enum.Parse(typeof(ConfigurationStatus.LotteryType), "ETHBH" + f.ToUpper());
                Assert.Equal(new[] { "261214001\t11111" }, Fetch(ton));
                Assert.Equal(new[] { "261214001\t22222" }, Fetch(eth));
            }
        }
    }
}
