/*
 * A Windows Forms updater that starts as an invisible form, reads the hosturl and lastversion
 * settings from conf.config, and fetches vertxt.xml from that host to learn the newest published
 * version and an optional new host. If the two versions differ and the user agrees, the form
 * becomes visible and a background thread downloads fileName from the host's AutoUpdater/ folder,
 * with the host possibly swapped for a faster CDN by DownloadHostConfig. The file is staged under
 * the startup folder, copied into the current directory, and the new version is then written to
 * conf.config. Every path, including declined updates and errors, ends in UpdaterClose, which
 * starts fileName with a -host argument and exits. The static fields dirPath, remoteURL and
 * fileName are filled during loading and read later by the download thread and by UpdaterClose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace AutoUpdater
{
    /// <summary>
    /// - 更新程序传入参数，是-host 主程序下载的HOST地址
    /// <remarks>
    /// 发现下载速度有明显的延迟,
    /// 自动更新要经过多次重定向获得下载URL
    /// -host 传入了host主机参数，减少重定向等待， 直接可以进行下载文件
    /// </remarks>
    /// </summary>
    public partial class AutoUpdater : Form
    {
        /// <summary>
        /// 更新文件的文件名
        /// </summary>
        static string fileName = "verify.exe";
        /// <summary>
        /// 软件的名字,打包的适合修改
        /// </summary>
        static string formName = "示例客户端";
        /// <summary>
        /// Base URL read from the hosturl setting; "AutoUpdater/" and "vertxt.xml" are appended to
        /// it directly, so it needs a trailing slash.
        /// </summary>
        static string dirPath;
        static long size;
        static int count;
        private WebClient downWebClient = new WebClient();
        private static string[] fileNames;
        static int num;
        static long upsize = 0;
        static long filesize;
        /// <summary>
        /// Set as a side effect of GetTheLastUpdateTime from the Url attribute of a RemoteURL
        /// element in vertxt.xml; it stays null if that element is not found.
        /// </summary>
        static string remoteURL;

        /// <summary>
        /// Runs DownloadFile as a background thread, so the thread alone does not keep the process
        /// alive.
        /// </summary>
        static Thread thread;

        public AutoUpdater()
        {
            InitializeComponent();
        }

        private delegate void SetValueCallback(int value);

        /// <summary>
        /// Sets the bar from any thread: off the UI thread it re-enters itself through Invoke,
        /// which waits until the UI thread has set the value. The value must lie in the bar's
        /// default 0 to 100 range.
        /// </summary>
        private void SetprogressBar2(int value)
        {
            if (this.progressBar2.InvokeRequired)
            {
                SetValueCallback call = new SetValueCallback(this.SetprogressBar2);
                this.Invoke(call, new object[] { (value) });
            }
            else
            {
                this.progressBar2.Value = value;
            }
        }

        /// <summary>
        /// 窗体加载完成时，开始执行更新检查工作
        /// </summary>
        private void ComCirUpdate_Load(object sender, EventArgs e)
        {
            // Fills the "{0}" placeholders set in the designer with the product name.
            this.label2.Text = this.label2.Text.Replace("{0}", formName);
            this.Text = this.Text.Replace("{0}", formName);

            // The configured host is read before GetTheLastUpdateTime, which uses it as the base
            // URL.
            dirPath = GetConfigValue("conf.config", "hosturl");
            // NowDateTime holds the version published in the remote vertxt.xml, or "" when it
            // could not be read; this call also sets remoteURL.
            string NowDateTime = GetTheLastUpdateTime(dirPath);
            // NewDateTime is the version recorded as installed after the last successful update.
            string NewDateTime = GetConfigValue("conf.config", "lastversion");
            string hostUrl = GetConfigValue("conf.config", "hosturl");
            // A different RemoteURL published by the server replaces hosturl in conf.config; this
            // run keeps using dirPath, so the new host takes effect on the next start.
            if (!string.IsNullOrEmpty(remoteURL) && remoteURL != hostUrl) {
                SetConfigValue("conf.config", "hosturl", remoteURL);
            }
            // Versions are compared only for string inequality, not order: "v2" locally and "v1"
            // remotely still counts as an update. If either is empty, because of a missing setting
            // or a failed fetch, no update is offered.
            if (!string.IsNullOrEmpty(NowDateTime) && !string.IsNullOrEmpty(NewDateTime))
            {
                if (NowDateTime != NewDateTime)
                {
                    if (MessageBox.Show("检查到新版本，是否更新？", formName + "更新提示：",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Makes the form, created fully transparent in the designer, visible
                        // before the download starts.
                        Opacity = 100;
                        UpdaterStart();
                    }
                    else
                    {
                        // Each branch that skips the update still ends in UpdaterClose, which
                        // starts the program and exits.
                        UpdaterClose();
                    }
                }
                else
                {
                    UpdaterClose();
                }
            }
            else
            {
                UpdaterClose();
            }
        }

        /// <summary>
        /// 开始更新：下载文件
        /// </summary>
        private void UpdaterStart()
        {
            // Rewrites the label and bar from downWebClient's progress events; the DownloadFile
            // thread reports its own progress through SetprogressBar2 instead.
            this.downWebClient.DownloadProgressChanged += (wcsender, ex) =>
            {
                this.label2.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "正在下载:{0}  [ {1}/{2} ]", fileName,
                    ConvertSize(ex.BytesReceived), ConvertSize(ex.TotalBytesToReceive));

                filesize = ex.TotalBytesToReceive;
                float tempf = (float)(upsize + ex.BytesReceived) / (float)size;
                this.progressBar2.Value = ex.ProgressPercentage;
            };

            num = 0;
            upsize = 0;
            // The download runs off the UI thread so the form keeps painting; that thread ends the
            // application itself through UpdaterClose.
            thread = new Thread(new ThreadStart(DownloadFile));
            thread.IsBackground = true;
            thread.Start();
        }

        private void DownloadFile()
        {
            // Kills every running process whose lower-cased name plus ".exe" equals fileName, so
            // the program being replaced is not running when its file is overwritten.
            Process[] pname = Process.GetProcesses();

            foreach (Process p in pname)
            {
                if (p.ProcessName.ToLower()+".exe" == fileName)
                {
                    for(int i=0;i<p.Threads.Count;i++)    
                        p.Threads[i].Dispose();
                    p.Kill();    
                }
            }
            WebClient wc = new WebClient();

            long lenght = 0;

            // Appends a time-based query string so each request URL is unique; ReplaceUrlHost then
            // swaps in the host chosen by DownloadHostConfig.
            string url = dirPath + "AutoUpdater/" + fileName + "?v=" + DateTime.Now.ToFileTime().ToString();
            try
            {
                WebRequest wr = WebRequest.Create(global::Update.DownloadHostConfig.ReplaceUrlHost(url));
                WebResponse hwr = wr.GetResponse();
                // The whole file is buffered in memory at the size the server reports; a response
                // without a length (-1) makes the array allocation throw, and the general catch
                // below reports that as a failed download.
                lenght = hwr.ContentLength;
                plist s = new plist();
                Stream stream = hwr.GetResponseStream();
                StreamReader sr = new StreamReader(stream);

                byte[] bytes = new byte[lenght];   //文件大小
                int restLength = bytes.Length;
                int offset = 0;     // 总大小
                int length;         // 每次大小

                // The condition never changes; the loop ends only when Read returns 0, at end of
                // stream or once restLength has reached 0 because the buffer is full.
                while (lenght > 0)
                {
                    Application.DoEvents();
                    length = stream.Read(bytes, offset, restLength);
                    if (length == 0)
                    {
                        break;
                    }

                    offset += length;
                    restLength -= length;
                    float currentF = offset / 1024.0F;
                    float maxF = bytes.Length / 1024.0F;
                    // Percent read: the two divisions by 1024 cancel, so 512 KB of 2048 KB gives
                    // 25.
                    int current = Convert.ToInt32((currentF / maxF) * 100);
                    SetprogressBar2(current);
                }

                // The file is staged in an AutoUpdater folder under the startup path before being
                // copied into place.
                string path = Application.StartupPath + "\\AutoUpdater\\" + fileName;

                CreateDirtory(path);

                //把byte数组保存为文件
                Stream sw = new FileStream(path, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                sw.Write(bytes, 0, bytes.Length);

                stream.Close();
                sr.Close();
                sw.Close();

                try
                {
                    // Copies everything staged, subfolders included, into the current working
                    // directory, overwriting files there, then deletes the staging folder.
                    CopyFile(Application.StartupPath + "\\AutoUpdater\\", Directory.GetCurrentDirectory());
                    Directory.Delete(Application.StartupPath + "\\AutoUpdater\\", true);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    // On a copy or delete failure lastversion is left unchanged, so the next start
                    // offers the update again.
                    UpdaterClose();
                    return;
                }
                // Fetches vertxt.xml a second time and records its version as installed; if that
                // fetch fails, "" is stored, and the next start offers no update because an empty
                // value skips the comparison.
                SetConfigValue("conf.config", "lastversion", GetTheLastUpdateTime(dirPath));
                UpdaterClose();
            }

            catch (System.Net.WebException ex)
            {
                // Download failures are reported and still end in UpdaterClose, so the program is
                // started either way.
                MessageBox.Show("更新文件下载失败！" + ex.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdaterClose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("更新文件下载失败！" + ex.Message.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdaterClose();
            }
        }

        /// <summary>
        /// Creates each folder of the path except the last segment, which is taken as the file
        /// name: "C:\app\AutoUpdater\verify.exe" creates "C:\", "C:\app\" and "C:\app\AutoUpdater\"
        /// where missing. Nothing is created if the file already exists.
        /// </summary>
        private void CreateDirtory(string path)
        {
            if (!File.Exists(path))
            {
                string[] arr = path.Split('\\');
                string sTemP = string.Empty;
                for (int i = 0; i < arr.Length - 1; i++)
                {
                    sTemP += arr[i].Trim() + "\\";
                    if (!Directory.Exists(sTemP))
                        Directory.CreateDirectory(sTemP);
                }
            }
        }

        /// <summary>
        /// 将目录中的文件及其子目录的文件，移动到另一目录中
        /// </summary>
        /// <param name="sourcePath">需要移动的文件路径</param>
        /// <param name="objPath">移动后存放的文件路径</param>
        public void CopyFile(string sourcePath, string objPath)
        {
            if (!Directory.Exists(objPath))///判断目标目录是否存在如果不存在则新建之
            {
                Directory.CreateDirectory(objPath);
            }
            string[] fileList = Directory.GetFiles(sourcePath);
            //遍历文件夹
            for (int i = 0; i < fileList.Length; i++)
            {
                // The name is the text after the last backslash of the full path GetFiles returns;
                // File.Copy with true overwrites an existing file.
                string[] arry = fileList[i].Split('\\');
                File.Copy(fileList[i], objPath + "\\" + arry[arry.Length - 1], true);//复制文件
            }
            // Subfolders are copied by recursion into same-named folders under objPath; files are
            // copied, not moved, so the caller deletes the source afterwards.
            string[] fileArray = Directory.GetDirectories(sourcePath);//遍历所有的文件夹
            foreach (string file in fileArray)
            {
                string[] arry = file.Split('\\');
                CopyFile(file, objPath + "\\" + arry[arry.Length - 1]); //递归
            }
        }

        /// <summary>
        /// 控制下载文件数量
        /// </summary>
        /// <param name="arry"></param>
        private void DownloadFiles(int arry)
        {
            try
            {
                num++;
                // Replaces the shared fileName, which UpdaterClose also uses to start the program,
                // then downloads that file asynchronously into the staging folder.
                fileName = fileNames[arry];
                MessageBox.Show(dirPath + "AutoUpdater/" + fileName);
                progressBar2.Value = 0;
                downWebClient.DownloadFileAsync(new Uri(dirPath + "AutoUpdater/" + fileName), System.Windows.Forms.Application.StartupPath + "\\AutoUpdater\\" + fileName);
            }

            catch (WebException ex)
            {
                MeBox("0>" + ex.Message);
            }
        }

        /// <summary>    
        /// 转换显示的文件大小    
        /// </summary>    
        /// <param name="byteSize">文件大小（byte）</param>    
        /// <returns>返回文件大小带单位的字符串</returns>    
        private static string ConvertSize(long byteSize)
        {
            string strSize = "";
            double value = (double)byteSize;
            // Above 1024 bytes the value is formatted in KB, above 1024*1024 in MB, with two
            // decimals, so 1536 is formatted as 1.50KB.
            if (value / 1024f > 1)
            {
                if (value / 1024f / 1024f > 1)
                {
                    strSize = (value / 1024f / 1024f).ToString("##0.00", System.Globalization.CultureInfo.InvariantCulture) + "MB";
                }
                else
                {
                    strSize = (value / 1024f).ToString("##0.00", System.Globalization.CultureInfo.InvariantCulture) + "KB";
                }
            }
            else
            {
                strSize = value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "B";
            }
            strSize = "";
            return strSize;
        }

        /// <summary>
        /// 提示函数
        /// </summary>
        /// <param name="txt"></param>
        private static void MeBox(string txt)
        {
            // Shows an information box without an owner window; DefaultDesktopOnly places it on
            // the active desktop.
            MessageBox.Show(txt, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                     MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// 关闭更新程序，并重启主程序
        /// - 将更新URL和本次使用的URL是一个，减少自动更新重定向
        /// <remarks>
        /// 发现下载速度有明显的延迟,
        /// 自动更新要经过多次重定向获得下载URL
        /// -host 传入了host主机参数，减少重定向等待， 直接可以进行下载文件
        /// </remarks>
        /// </summary>
        private static void UpdaterClose()
        {
            try
            {
                // Starts fileName from the startup folder with "-host" followed by
                // DownloadHostConfig.useHost, the same pair DownloadHostConfig.Init parses.
                System.Diagnostics.Process.Start(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, fileName)
                    , String.Format("-host {0}", global::Update.DownloadHostConfig.useHost));
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // A start failure such as a missing file is only shown; the application exits
                // regardless.
                MeBox(ex.Message);
            }
            System.Windows.Forms.Application.Exit();
        }

        #region 配置文件处理

        /// <summary>
        /// 获取上个版本主配置程序【更新程序和配置在同一目录】
        /// </summary>
        /// <param name="path">提供读取值的配置路径</param>
        /// <returns>返回xml的配置值</returns>
        internal static string GetConfigValue(string path, string appKey)
        {
            // Loads the file at path as given, so a relative name resolves against the current
            // directory.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlElem = null;

            try
            {
                xmlDoc.Load(path);
                XmlNode xNode = xmlDoc.SelectSingleNode("//appSettings");
                // The "//add" XPath searches the whole document, not only below appSettings, and
                // takes the first add element with that key.
                xmlElem = (XmlElement)xNode.SelectSingleNode("//add[@key=\"" + appKey + "\"]");
            }
            catch (XmlException ex)
            {
                MeBox(ex.Message);
                // Application.Exit does not stop this method, which goes on to return "" after a
                // malformed file.
                System.Windows.Forms.Application.Exit();
            }

            // A missing key yields "" rather than null, which callers treat as not set.
            if (xmlElem != null)
                return xmlElem.GetAttribute("value");
            else
                return "";
        }

        /// <summary>
        /// 新版约定设置年月日期作为版本号
        /// </summary>
        /// <param name="path"></param>
        /// <param name="appKey"></param>
        /// <param name="appValue"></param>
        internal static void SetConfigValue(string path, string appKey, string appValue)
        {
            XmlDocument xmlDoc = new XmlDocument();

            try
            {
                xmlDoc.Load(path);
                XmlNode xNode = xmlDoc.SelectSingleNode("//appSettings");
                // Changes the value of the first add element with that key anywhere in the
                // document; if none exists, a new add is appended under appSettings.
                XmlElement xmlElem = (XmlElement)xNode.SelectSingleNode("//add[@key=\"" + appKey + "\"]");

                if (xmlElem != null)
                    xmlElem.SetAttribute("value", appValue);
                else
                {
                    XmlElement xElem = xmlDoc.CreateElement("add");
                    xElem.SetAttribute("key", appKey);
                    xElem.SetAttribute("value", appValue);
                    xNode.AppendChild(xElem);
                }

                // The document is loaded from path relative to the current directory but saved
                // under the startup folder; both name the same file when the updater runs with its
                // own folder as current directory.
                xmlDoc.Save(System.Windows.Forms.Application.StartupPath + "\\" + path);
            }
            catch (XmlException ex)
            {
                MeBox(ex.Message);
            }
        }
        #endregion


        #region 检查更新新版时间配置文件

        /// <summary>
        /// 获取最新版时间
        /// </summary>
        /// <param name="Dir"></param>
        /// <returns></returns>
        private static string GetTheLastUpdateTime(string Dir)
        {
            string strTime = "";
            // The file-time query string makes each request URL unique; TestCdnHost picks useHost
            // first unless a -host argument already set it, and ReplaceUrlHost then rewrites the
            // URL to that host.
            string strRemote = Dir + "vertxt.xml?v=" + DateTime.Now.ToFileTime().ToString();
            global::Update.DownloadHostConfig.TestCdnHost(strRemote);
            strRemote = global::Update.DownloadHostConfig.ReplaceUrlHost(strRemote);
            try
            {
                using (WebClient wc = new WebClient())
                using (Stream stream = wc.OpenRead(strRemote))
                {
                    XmlTextReader xr = new XmlTextReader(stream);
                    // Setting XmlResolver to null keeps the reader from fetching external DTDs or
                    // entities.
                    xr.XmlResolver = null;
                    //读取配置文件中的最新版本日期
                    while (xr.Read())
                    {
                        // The first loop stops at the first node named LastVersion and takes its
                        // Version attribute; the second continues from there, so RemoteURL is read
                        // only if it comes after LastVersion. Without LastVersion neither value is
                        // set and "" is returned.
                        if (xr.Name == "LastVersion")
                        {
                            strTime = xr.GetAttribute("Version");
                            break;
                        }
                    }
                    //读取配置文件中的远程地址
                    while (xr.Read())
                    {
                        if (xr.Name == "RemoteURL")
                        {
                            remoteURL = xr.GetAttribute("Url");
                            break;
                        }
                    }
                    xr.Close();
                    stream.Close();
                }
            }
            catch (WebException ex)
            {
                // Network and XML errors are shown and "" is returned, which makes the load step
                // skip the update.
                MeBox(ex.Message);
            }
            catch (XmlException ex)
            {
                MeBox(ex.Message);
            }
            return strTime;
        }


        #endregion

     
    }
}
