/*
 * Chooses the host that download URLs get rewritten to and keeps it in the static useHost. Init
 * can set that host from the command line. Otherwise TestCdnHost probes every cdnHosts entry in
 * parallel and keeps the fastest one that answers 200 OK. ReplaceUrlHost then swaps only the host
 * name of a URL for useHost's. TestCdnHost does nothing once useHost is set, so calling Init first
 * lets a command-line host skip the probe.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Threading;

namespace Update
{
    internal class DownloadHostConfig
    {
        /// <summary>
        /// Acts only when exactly two arguments follow the program path and the first is "-host".
        /// The value is normalised through UriBuilder, so a bare host name gets an http scheme and
        /// a trailing slash. Any other argument shape, or a value UriBuilder rejects, leaves
        /// useHost unchanged.
        /// </summary>
        public static void Init()
        {
            String[] array = Environment.GetCommandLineArgs();
            if (array.Length == 3)
            {
                string TestHost = array[1];
                switch (TestHost)
                {
                    case "-host":
                        string host = array[2];
                        try
                        {
                            UriBuilder hostUriBuilder = new UriBuilder(host);
                            useHost = hostUriBuilder.Uri.AbsoluteUri;
                        }
                        catch (Exception)
                        {
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Null means ReplaceUrlHost leaves URLs alone. The probe tasks in TestCdnHost write this
        /// field only while holding objLock.
        /// </summary>
        public static string useHost = null;

        
        // 分布式CDN地址，用于不同的CDN线路
        public static List<string> cdnHosts = new List<string>(){
            "https://pc.mirror-one.example",
            "https://pc.mirror-two.example",
            "https://pc.mirror-three.example"
        };

        /// <summary>
        /// Sends one GET per CDN host to testHostUriString, with only the host name replaced, on
        /// thread-pool tasks. It keeps in useHost the host whose 200 response arrived in the fewest
        /// milliseconds.
        /// </summary>
        public static void TestCdnHost(string testHostUriString)
        {
            if (!string.IsNullOrEmpty(useHost))
            {
                return;
            }
            // A string that UriBuilder cannot parse throws here, out of the method, before any
            // probe starts.
            Uri testUri = new UriBuilder(testHostUriString).Uri;
            object objLock = new object();
            double minTime = double.MaxValue;
            string oldUrl = null;

            List<Task> taskList = new List<Task>();
            StringBuilder sb = new StringBuilder();
            bool firstSuccessComplete = false;

            foreach (var cdnHost in cdnHosts)
            {
                taskList.Add(Task.Factory.StartNew((object cdnHostInput) =>
                {
                    string host = cdnHostInput as string;
                    try
                    {
                        UriBuilder uriBuilder = new UriBuilder(host);
                        UriBuilder testUriBuilder = new UriBuilder(testHostUriString);
                        // The scheme, port, path and query all stay those of the test URL; only
                        // the host comes from the CDN entry.
                        testUriBuilder.Host = uriBuilder.Host;
                        string testUrl = testUriBuilder.Uri.AbsoluteUri;

                        HttpWebRequest request = WebRequest.Create(testUrl) as HttpWebRequest;
                        // Timeouts and error statuses make GetResponse throw, and the empty catch
                        // below swallows that, so that host simply drops out of the race.
                        request.Timeout = 10000;
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                        sw.Stop();

                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            return;
                        }
                        double seconds = sw.Elapsed.TotalMilliseconds;
                        // Keeps the minimum time. For example, answers in 300 ms and then 800 ms
                        // leave useHost at the 300 ms host, because 800 is not below minTime.
                        // useHost receives the full cdnHosts entry, not the test URL.
                        lock (objLock)
                        {
                            if (minTime > seconds)
                            {
                                oldUrl = useHost;
                                minTime = seconds;
                                useHost = host;
                            }
                        }
                        // Set after any successful probe, so the wait loop below stops at its next
                        // check.
                        firstSuccessComplete = true;

                    }
                    catch (Exception)
                    {
                    }
                }, cdnHost));
            }

            Stopwatch exitSW = new Stopwatch();
            exitSW.Start();
            long testTimeout = 10000;
            // Waits at most about 10 s and polls once a second. It stops once any probe has
            // succeeded or every task has finished. The tasks are not awaited, so one that
            // finishes after the method returns can still lower minTime and replace useHost.
            while (!firstSuccessComplete && exitSW.ElapsedMilliseconds < testTimeout)
            {
                Thread.Sleep(1000);
                bool completed = true;
                foreach(var thread in taskList)
                {
                    if (!thread.IsCompleted)
                    {
                        completed = false;
                        break;
                    }
                }
                if(completed)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Returns downloadUrl unchanged when no host has been chosen or when either string fails
        /// to parse. Otherwise only the host name changes, so the URL keeps its own scheme and port
        /// even if useHost's differ.
        /// </summary>
        public static string ReplaceUrlHost(string downloadUrl)
        {
            if (useHost == null)
            {
                return downloadUrl;
            }

            string returnUrl = downloadUrl;
            try
            {
                UriBuilder hostUriBuilder = new UriBuilder(useHost);
                UriBuilder downloadUriBuilder = new UriBuilder(downloadUrl);
                downloadUriBuilder.Host = hostUriBuilder.Host;
                returnUrl = downloadUriBuilder.Uri.AbsoluteUri;
            }
            catch (System.Exception)
            {
            }
            // Every rewritten URL, and any URL left unchanged after a parse failure, is printed to
            // the console; the early null return is not.
            Console.WriteLine("Devon---returnUrl---:" + returnUrl);
            return returnUrl;
        }
    }
}
