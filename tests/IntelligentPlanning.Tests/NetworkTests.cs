/*
 * Exercises the SOAP client ServiceCBX, HttpHelper, ZipHelper and the AutoUpdater's version check
 * against the local server that stubs/server/start.sh starts. Each network test first reads Repo,
 * which runs the script once and yields the repository root. Tests register a fresh NewName
 * account, then log in with it or recover its password. The updater's non-public static methods
 * are reached through CallUpdater, and WriteConf writes the conf.config that both updater tests
 * read. Each updater test works in its own temporary directory, deleted in finally.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Web.Script.Serialization;
using IntelligentPlanning.WebReference;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// 联网部分：SOAP 代理 ServiceCBX、HttpHelper、ZipHelper 与更新程序的版本检查，对着本机替身服务器
    /// (stubs/server，start.sh 可重复运行：未运行时由这里启动)。
    /// </summary>
    public class NetworkTests
    {
        /// <summary>
        /// Base addresses that endpoint names (sendEmailVerify, updateEmail, vertxt.xml) are
        /// appended to.
        /// </summary>
        const string RecoverUrl = "https://api.planner-service.example/Login/";
        const string UpdateUrl = "https://updates.example/ssc/";

        /// <summary>仓库根目录；第一次取值时运行 stubs/server/start.sh（已在运行则什么也不做）</summary>
        static readonly Lazy<string> Repo = new Lazy<string>(() =>
        {
            // Walks up from the test binaries until it finds stubs/server/start.sh, then runs the
            // script from that folder.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "server", "start.sh")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/')) ?? throw new DirectoryNotFoundException("stubs/server");
            Process p = Process.Start(new ProcessStartInfo("bash", "stubs/server/start.sh") { WorkingDirectory = dir, UseShellExecute = false });
            p.WaitForExit();
            // A nonzero exit throws here; Lazy caches that exception, so every later read of Value
            // fails the same way without rerunning the script.
            Assert.Equal(0, p.ExitCode);
            return dir;
        });

        /// <summary>
        /// "t" plus ten hex digits of a new GUID (11 characters), so each test registers a name the
        /// server has not seen, even across repeated runs.
        /// </summary>
        static string NewName() { return "t" + Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Looks up only non-public static methods; a TargetInvocationException is unwrapped and
        /// its inner exception rethrown with its own stack, so the bare throw after it never runs.
        /// </summary>
        static object CallUpdater(string method, params object[] args)
        {
            MethodInfo m = typeof(global::AutoUpdater.AutoUpdater).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
            try { return m.Invoke(null, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>找回密码窗口解析的应答（同 FrmRecover.Response）</summary>
        public class Reply
        {
            /// <summary>
            /// Lower-case property names match the JSON keys, which JavaScriptSerializer maps by
            /// name.
            /// </summary>
            public int code { get; set; }
            public string msg { get; set; }
            public List<string> data { get; set; }
        }

        [Fact]
        public void ServiceCBX_同名注册两次_第二次被拒()
        {
            Assert.NotNull(Repo.Value);
            // 默认地址取自 Settings（service.example）；结果经 …Completed 事件送回，同注册窗口
            ServiceCBX svc = new ServiceCBX();
            // Completion events arrive on another thread; the collection hands them to the test
            // thread, which waits up to 30 000 ms for each with TryTake.
            BlockingCollection<RegUser2CompletedEventArgs> done = new BlockingCollection<RegUser2CompletedEventArgs>();
            svc.RegUser2Completed += (s, e) => done.Add(e);
            string name = NewName();
            RegUser2CompletedEventArgs e1, e2;

            svc.RegUser2Async(name, "0123456789abcdef", "123456@qq.com", "昵称", "", 0, "flag");
            Assert.True(done.TryTake(out e1, 30000));
            Assert.Null(e1.Error);
            Assert.Matches("^True_[0-9]+$", e1.Result);

            // Same name again: the reply must be no error, with a result that is neither "True_…",
            // "False" nor empty, i.e. another refusal text.
            svc.RegUser2Async(name, "0123456789abcdef", "123456@qq.com", "昵称", "", 0, "flag");
            Assert.True(done.TryTake(out e2, 30000));
            Assert.Null(e2.Error);
            Assert.DoesNotContain("True_", e2.Result);
            Assert.NotEqual("False", e2.Result);
            Assert.NotEqual("", e2.Result);
        }

        [Fact]
        public void ZipHelper_解压Base64的gzip文本()
        {
            string plan = "01234*56789|计划*2468";
            MemoryStream ms = new MemoryStream();
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
            {
                byte[] b = Encoding.UTF8.GetBytes(plan);
                zip.Write(b, 0, b.Length);
            }
            Assert.Equal(plan, ZipHelper.GZipDecompressString(Convert.ToBase64String(ms.ToArray())));
            // 服务器答 "False" 时抛出，计划详情窗口捕获后保留“读取中...”
            Assert.Throws<FormatException>(() => ZipHelper.GZipDecompressString("False"));
        }

        [Fact]
        public void HttpHelper_Post_找回密码的JSON应答()
        {
            Assert.NotNull(Repo.Value);
            string name = NewName();
            // Registers first so the recovery endpoints have an existing account to work on.
            Assert.StartsWith("True_", new ServiceCBX().RegUser2(name, "0123456789abcdef", "123456@qq.com", "昵称", "", 0, "flag"));
            JavaScriptSerializer js = new JavaScriptSerializer();

            Reply sent = js.Deserialize<Reply>(HttpHelper.Post(RecoverUrl + "sendEmailVerify", new Dictionary<string, string> { { "username", name } }));
            Assert.Equal(200, sent.code);
            Assert.False(string.IsNullOrEmpty(sent.msg));

            Dictionary<string, string> form = new Dictionary<string, string> { { "username", name }, { "newPassword", "新密码abc" }, { "code", "x" } };
            // Code "x" is wrong, so the password change must be refused with a non-200 code and a
            // message.
            Reply wrong = js.Deserialize<Reply>(HttpHelper.Post(RecoverUrl + "updateEmail", form));
            Assert.NotEqual(200, wrong.code);
            Assert.False(string.IsNullOrEmpty(wrong.msg));

            // 替身把验证码写进 outbox.txt（时间、用户名、邮箱、验证码）而不发邮件
            string outbox = Path.Combine(Environment.GetEnvironmentVariable("STANDIN_STATE") ?? "/tmp/ip-standin", "outbox.txt");
            // Outbox lines are tab-separated (time, user name, email, code); the last line for
            // this user holds the newest code, field 3.
            form["code"] = File.ReadAllLines(outbox).Select(l => l.Split('\t')).Last(c => c[1] == name)[3];
            Assert.Equal(200, js.Deserialize<Reply>(HttpHelper.Post(RecoverUrl + "updateEmail", form)).code);
        }

        [Fact]
        public void HttpHelper_GetResponse_成功与失败()
        {
            Assert.NotNull(Repo.Value);
            string name = NewName();
            // The registration result is kept because the login endpoint must return the same
            // string.
            string id = new ServiceCBX().RegUser2(name, "0123456789abcdef", "123456@qq.com", "昵称", "", 0, "flag");
            string result = "";
            Assert.True(HttpHelper.GetResponse(ref result, "http://www.plan-portal.example/api/yzlogin.asp?user=" + name + "&password=0123456789abcdef",
                "GET", string.Empty, "http://www.plan-portal.example/"));
            Assert.Equal(id, result);
            // An unknown path must make GetResponse return false.
            Assert.False(HttpHelper.GetResponse(ref result, "http://www.plan-portal.example/api/none.asp", "GET", string.Empty, "http://www.plan-portal.example/"));
        }

        [Fact]
        public void 更新程序_站点版本较新时看到新版本()
        {
            Assert.NotNull(Repo.Value);
            string dir = Path.Combine(Path.GetTempPath(), "upd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // Local version comes from conf.config; the site version is fetched from the
                // conf's hosturl.
                string conf = WriteConf(dir, "20000101000000");
                string local = (string)CallUpdater("GetConfigValue", conf, "lastversion");
                string site = (string)CallUpdater("GetTheLastUpdateTime", CallUpdater("GetConfigValue", conf, "hosturl"));
                // 窗体加载时两者都不为空且不同，就询问是否更新
                Assert.Matches("^[0-9]{14}$", site);
                // Both must be 14-digit values and differ, the case in which the updater would ask
                // to update.
                Assert.NotEqual(local, site);
            }
            finally
            {
                // 测速选中的 CDN 主机是静态的，清空
                typeof(global::AutoUpdater.AutoUpdater).Assembly.GetType("Update.DownloadHostConfig").GetField("useHost").SetValue(null, null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void 更新程序_版本相同时不询问_直接启动主程序并退出()
        {
            Assert.NotNull(Repo.Value);
            // 站点版本直接读 vertxt.xml：GetTheLastUpdateTime 的测速不关闭应答，同一进程里再调用会占满 CDN 主机的连接
            string site = System.Xml.Linq.XDocument.Parse(new System.Net.WebClient().DownloadString(UpdateUrl + "vertxt.xml"))
                .Descendants("LastVersion").First().Attribute("Version").Value;
            Assert.Matches("^[0-9]{14}$", site);
            string dir = Path.Combine(Path.GetTempPath(), "upd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // 更新程序的生成目录（含它用到的 System.*.dll），复制到临时目录里运行
                string bin = Path.Combine(Repo.Value, "002_AutoUpdater", "bin");
                // Copies every DLL plus AutoUpdater.exe so the updater runs with its dependencies
                // in the temporary folder.
                foreach (string f in Directory.GetFiles(bin, "*.dll").Concat(new[] { Path.Combine(bin, "AutoUpdater.exe") }))
                    File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                string conf = WriteConf(dir, site);
                // 代替主程序：只记下启动参数
                string verify = Path.Combine(dir, "verify.exe");
                // A shell script named verify.exe records its arguments in started.txt; chmod
                // makes it executable.
                File.WriteAllText(verify, "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/started.txt\"\n");
                Process.Start("chmod", "+x " + verify).WaitForExit();

                ProcessStartInfo psi = new ProcessStartInfo("mono", "AutoUpdater.exe") { WorkingDirectory = dir, UseShellExecute = false };
                // MONO_IOMAP=all makes Mono ignore differences in path case and separators.
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                Process p = Process.Start(psi);
                // Waits 60 s; an updater still running (e.g. showing a dialog) is killed before
                // the assertion fails.
                bool exited = p.WaitForExit(60000);
                if (!exited) p.Kill();
                Assert.True(exited, "更新程序没有自行退出（弹出了询问或错误框）");

                string started = Path.Combine(dir, "started.txt");
                // Polls up to 50 × 100 ms = 5 s, since the launched script may finish after the
                // updater exits.
                for (int i = 0; i < 50 && !File.Exists(started); i++) System.Threading.Thread.Sleep(100);
                Assert.StartsWith("-host", File.ReadAllText(started));
                // No AutoUpdater folder means nothing was downloaded.
                Assert.False(Directory.Exists(Path.Combine(dir, "AutoUpdater")));
                // With equal versions the stored lastversion must still equal the site version.
                Assert.Equal(site, CallUpdater("GetConfigValue", conf, "lastversion"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Writes an appSettings conf.config with hosturl set to UpdateUrl and the given
        /// lastversion, and returns its path.
        /// </summary>
        static string WriteConf(string dir, string lastversion)
        {
            string conf = Path.Combine(dir, "conf.config");
            File.WriteAllText(conf, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"hosturl\" value=\"" + UpdateUrl + "\" /><add key=\"lastversion\" value=\"" + lastversion + "\" />"
                + "</appSettings></configuration>");
            return conf;
        }
    }
}
