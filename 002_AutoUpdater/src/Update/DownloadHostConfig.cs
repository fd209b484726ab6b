/*
 * Chooses the host the updater downloads from and rewrites URLs to use it. The shared useHost is
 * set either by Init from a "-host <url>" command line or by TestCdnHost, which requests the same
 * path on each CDN host in parallel and keeps the fastest successful answer. ReplaceUrlHost then
 * swaps a URL's host for useHost's host. TestCdnHost does nothing once useHost is set, so Init
 * must run first for a passed host to skip the test.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Threading;

namespace Update
{
    class DownloadHostConfig
    {
        /// <summary>
        /// Host chosen for downloads, shared by all callers; null means URLs are used unchanged.
        /// </summary>
        public static String useHost = null;
        /// <summary>
        /// Hosts raced by TestCdnHost; only their host part is used.
        /// </summary>
        public static List<String> cdnHosts = new List<String>() {
            "https://cdn1.example",
            "https://cdn2.example",
            "https://cdn3.example",
        };
        // 参数入参
        public static void Init()
        {
            string[] args = Environment.GetCommandLineArgs();
            // 自动更新入参是 -host 参数
            if (args.Length == 3)
            {
                string opcode = args[1];
                switch (opcode)
                {
                    case "-host":
                        string host = args[2];
                        try
                        {
                            useHost = new UriBuilder(host).Uri.AbsoluteUri;
                        }
                        catch (Exception) { }
                        break;
                }
            }
        }

        // 测试最快域名
        // 3个线程测试下载速度，用下载链接进行最快下载测试
        // 适用于大范围，下载速度的CDN测试
        public static void TestCdnHost(string testHostUriString)
        {
            // 如果不为空则取消后续工作
            if (!string.IsNullOrEmpty(useHost))
            {
                return;
            }
            // 解析测试地址
            Uri testUri = new UriBuilder(testHostUriString).Uri;
            // Web请求
            object objLock = new object();
            double minTime = Double.MaxValue;
            string oldUrl = null;
            bool firstSuccessComplete = false;
            List<Task> loader = new List<Task>();
            foreach (string cdnHost in cdnHosts)
            {
                // One task per CDN host requests the same path and query on that host; the
                // stopwatch covers only GetResponse, that is, until the response headers arrive.
                loader.Add(Task.Factory.StartNew((cdnHostInput) =>
                {
                    try
                    {
                        string cdnHostInputAsString = cdnHostInput as String;
                        UriBuilder cdnUri = new UriBuilder(cdnHostInputAsString);

                        // 将测试URL的Host变换为CDN主机的Host
                        // 这样就得到了CDN主机存储的资源的相同URL
                        UriBuilder testHostUriBuilder = new UriBuilder(testHostUriString);
                        testHostUriBuilder.Host = cdnUri.Host;
                        string testHostUri = testHostUriBuilder.Uri.AbsoluteUri;

                        // 创建一个请求
                        HttpWebRequest wr = (HttpWebRequest)HttpWebRequest.Create(testHostUri);
                        // 设置超时等待时间
                        wr.Timeout = 10000;
                        // 启用一个计时器
                        Stopwatch timer = new Stopwatch();
                        // 开始计时
                        timer.Start();
                        // 获得Http返回
                        HttpWebResponse hwr = (HttpWebResponse)wr.GetResponse();
                        // 关闭计时器
                        timer.Stop();

                        // A non-OK status or any exception, including the 10 s request timeout,
                        // drops that host from the race.
                        if ( hwr.StatusCode != HttpStatusCode.OK )
                        {
                            return;
                        }
                        // 获取消耗的毫秒数
                        double cTime = timer.Elapsed.TotalMilliseconds;

                        // 通过锁进行评选最快的，将useHost 指向最快的Host
                        lock (objLock)
                        {
                            // Under the lock the shortest time so far wins and becomes useHost.
                            if (minTime > cTime)
                            {
                                oldUrl = useHost;
                                minTime = cTime;
                                useHost = cdnHostInputAsString;
                            }
                        }
                        // Set after any successful test, letting the wait loop below return as
                        // soon as one host has answered.
                        firstSuccessComplete = true;
                    }
                    catch (Exception) { }
                }, cdnHost));
            }
            // 等待测试
            Stopwatch timerWaiter = new Stopwatch();
            // 开始计时
            timerWaiter.Start();
            // The loop waits until one host succeeds, all tasks finish, or about 10 s pass,
            // checking once a second.
            long waitTimeout = 10000L;
            // 如果没有一个测试host成功，并且没有超时，则进行等待
            while (!firstSuccessComplete && timerWaiter.ElapsedMilliseconds < waitTimeout)
            {
                // 睡眠1秒
                Thread.Sleep(1000);
                // 判断测试是否全部完成，全部完成就可以退出
                bool loaderDown = true;
                foreach (Task ltask in loader)
                {
                    if (!ltask.IsCompleted)
                    {
                        loaderDown = false;
                        break;
                    }
                }
                if (loaderDown)
                {
                    break;
                }
            }
        }

        // 将要下载的域名替换为指定CDN可用域名
        public static string ReplaceUrlHost(string downloadUrl)
        {
            // 如果测试出来的可以用下载的HOST是空，直接返回原来的路径
            if (useHost == null)
            {
                // Without a chosen host the URL is returned unchanged.
                return downloadUrl;
            }
            // 替换下载路径的Host
            string resultUrl = downloadUrl;
            try
            {
                UriBuilder cdnUri = new UriBuilder(useHost);
                UriBuilder testHostUriBuilder = new UriBuilder(downloadUrl);
                testHostUriBuilder.Host = cdnUri.Host;
                resultUrl = testHostUriBuilder.Uri.AbsoluteUri;
            }
            catch (Exception) { }
            return resultUrl;
        }
    }
}
