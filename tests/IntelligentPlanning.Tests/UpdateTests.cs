using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// Update.DownloadHostConfig (internal to verify.exe) and the updater's internal config calls,
    /// through reflection.
    /// </summary>
    public class UpdateTests
    {
        static object Call(Type type, string method, params object[] args)
        {
            MethodInfo m = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            try { return m.Invoke(null, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        [Fact]
        public void ReplaceUrlHost_只换主机()
        {
            Type t = typeof(global::bean.Model).Assembly.GetType("Update.DownloadHostConfig", true);
            FieldInfo useHost = t.GetField("useHost");
            const string url = "http://updates.example:8080/ssc/AutoUpdater/verify.exe?v=1";
            try
            {
                useHost.SetValue(null, null);
                Assert.Equal(url, Call(t, "ReplaceUrlHost", url));

                // Scheme, port, path and query stay those of the download URL.
                useHost.SetValue(null, "https://pc.mirror-two.example");
                Assert.Equal("http://pc.mirror-two.example:8080/ssc/AutoUpdater/verify.exe?v=1", Call(t, "ReplaceUrlHost", url));

                // A download URL that does not parse comes back unchanged.
                Assert.Equal("http://[bad/x", Call(t, "ReplaceUrlHost", "http://[bad/x"));
            }
            finally
            {
                useHost.SetValue(null, null);
            }
        }

        [Fact]
        public void 更新程序_读写conf_config()
        {
            Type t = typeof(global::AutoUpdater.AutoUpdater);
            string dir = Path.Combine(Path.GetTempPath(), "conf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "conf.config");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"hosturl\" value=\"https://updates.example/ssc/\" /><add key=\"lastversion\" value=\"\" />"
                + "</appSettings></configuration>");
            try
            {
                Assert.Equal("https://updates.example/ssc/", Call(t, "GetConfigValue", file, "hosturl"));
                Assert.Equal("", Call(t, "GetConfigValue", file, "nokey"));

                // SetConfigValue loads `path` but saves to StartupPath + "\" + path. An absolute temp
                // path so names a folder under StartupPath that does not exist: it throws and the
                // file is left as it was.
                Assert.Throws<DirectoryNotFoundException>(() => Call(t, "SetConfigValue", file, "lastversion", "20240101"));
                Assert.Equal("", Call(t, "GetConfigValue", file, "lastversion"));

                // A relative path that climbs to / names the same file from the working directory
                // (load) and from StartupPath (save; "\" mapped by MONO_IOMAP).
                string rel = string.Concat(Enumerable.Repeat("../", 40)) + file.TrimStart('/');
                Call(t, "SetConfigValue", rel, "lastversion", "20240101");   // existing key: replaced
                Call(t, "SetConfigValue", rel, "note", "x");                 // new key: appended
                Assert.Equal("20240101", Call(t, "GetConfigValue", file, "lastversion"));
                Assert.Equal("x", Call(t, "GetConfigValue", file, "note"));
                Assert.Equal("https://updates.example/ssc/", Call(t, "GetConfigValue", file, "hosturl"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
