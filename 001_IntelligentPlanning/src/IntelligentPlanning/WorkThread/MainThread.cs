/*
 * Creates one DownData downloader per lottery type and runs two background threads that fetch draw
 * data for whichever lottery is selected in AppInfo.Current. The constructor starts loadThread
 * first. It does one refresh wrapped in the main form's ThreadStart and ThreadEnd callbacks, then
 * sets openSingle. cyclicThread waits for loadThread to stop, then repeats the refresh on a timer
 * while automation is on. Both threads go through MainRefresh, which maps the selected lottery ID
 * to its downloader and calls Refresh. The threads coordinate with the form only through Invoke on
 * Program.MainApp and the openSingle and StopIt flags.
 */
namespace IntelligentPlanning.WorkThread {
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// 主线程处理类。获取网站数据
    /// </summary>
    class MainThread {

        #region "变量，属性"
        /// <summary>
        /// Each downloader field is filled once in the constructor and gets exactly one matching
        /// branch in MainRefresh; adding a lottery type means adding the field, its construction
        /// and its branch, or refreshes for that ID silently do nothing.
        /// </summary>
        public DownData downCodeByQQTXFFC;// 企鹅五分彩(超时换站)
        public DownData downCodeByTXWFC;//腾讯五分彩(超时换站)dht
        public DownData downCodeByTXSFC;//腾讯3分彩(超时换站)dtx
        public DownData downCodeByHNFFC;// 河内震东方财富分分钟(超时换站)
        public DownData downCodeByHN5FC;// 河内震东方财富五分钟(超时换站)
        public DownData downCodeByVRJX;// 河内震东赛币极速(超时换站)
        public DownData downCodeByVR3F;// 河内震东赛币三分钟(超时换站)
        public DownData downCodeByVRSC;// 河内震东赛币赛车(超时换站)
        public DownData downCodeByVRBJSC;// 赛币北京赛车(超时换站)
        public DownData downCodeByXXYFT;// 欣欣赢飞艇(超时换站)
        public DownData downCodeByLFXYFT;// 六福新赢飞艇(超时换站)
        public DownData downCodeByAZXY10;//AZXY(超时换站)
        public DownData downCodeByJSFT;//极速飞艇
        public DownData downCodeByJSSC;//极速赛车
        public DownData downCodeByTWN5FC;//台湾5分彩
        public DownData downCodeByTWPK10;//台湾PK(超时换站)
        public DownData downCodeByCCQQFFC;// 长城企鹅分分彩(超时换站)
        public DownData downCodeByYK2GGFFC;// 元旭2号公益分分彩(超时换站)
        public DownData downCodeByYTBFFC;// 元泰宝分分彩(超时换站)
        public DownData downCodeByTYO1D5FC;// 日本东京1.5分彩
        public DownData downCodeByUSE2FC;// 美东2分彩
        public DownData downCodeByVNHN5FC;// 越南河内5分彩(超时换站)
        public DownData downCodeByHK6; //六合彩六合
        public DownData downCodeByHKMK6;// 香港马会六合
        public DownData downCodeByMAHK6; //马会2.0六合
        public DownData downCodeByMAHK62; //马会六合2.0
        public DownData downCodeByANLSSC;//澳星
        public DownData downCodeByANL3FC;//澳南3分彩
        public DownData downCodeByTRXBHFFC;//财源TRX波场分分彩
        public DownData downCodeByTRXBH3FC;//财源TRX波场3分彩
        public DownData downCodeByTRXBH5FC;//财源TRX波场5分彩
        public DownData downCodeByTONBHFFC;//财源TON波场分分彩
        public DownData downCodeByTONBH3FC;//财源TON波场3分彩
        public DownData downCodeByTONBH5FC;//财源TON波场5分彩
        public DownData downCodeByETHBHFFC;//财源ETH波场分分彩
        public DownData downCodeByETHBH3FC;//财源ETH波场3分彩
        public DownData downCodeByETHBH5FC;//财源ETH波场5分彩
        public DownData downCodeByBSCBHFFC;//财源BSC波场分分彩
        public DownData downCodeByBSCBH3FC;//财源BSC波场3分彩
        public DownData downCodeByBSCBH5FC;//财源BSC波场5分彩
        public DownData downCodeByTRONBHFFC;//财源Tron波场分分彩
        public DownData downCodeByTRONBH3FC;//财源Tron波场3分彩
        public DownData downCodeByTRONBH5FC;//财源Tron波场5分彩
        public DownData downCodeByETHBH1FPK10;//财源ETH波场1分PK10
        public DownData downCodeByETHBH3FPK10;//财源ETH波场3分PK10
        public DownData downCodeByETHBH5FPK10;//财源ETH波场5分PK10
        public DownData downCodeByBSCBH1FPK10;//财源BSC波场1分PK10
        public DownData downCodeByBSCBH3FPK10;//财源BSC波场3分PK10
        public DownData downCodeByBSCBH5FPK10;//财源BSC波场5分PK10
        public DownData downCodeByTRONBH1FPK10;//财源Tron波场1分PK10
        public DownData downCodeByTRONBH3FPK10;//财源Tron波场3分PK10
        public DownData downCodeByTRONBH5FPK10;//财源Tron波场5分PK10





        /// <summary>
        /// Runs LoadThread once with true as its argument; cyclicThread polls this thread's state,
        /// so it must be assigned before cyclicThread starts.
        /// </summary>
        public System.Threading.Thread loadThread;
        /// <summary>
        /// Runs CyclicThread for the life of the object, or until StopIt is true or the thread is
        /// aborted.
        /// </summary>
        public System.Threading.Thread cyclicThread;
        /// <summary>
        /// Holds both worker threads so CloseThreadList can abort them together; filled in the
        /// constructor with cyclicThread first, then loadThread.
        /// </summary>
        private List<Thread> ThreadList = new List<Thread>();
        /// <summary>
        /// Receives one entry in the constructor, the value StopIt had at that moment (false);
        /// CloseThreadList sets every entry in this list to true.
        /// </summary>
        private List<bool> StopItList = new List<bool>();

        /// <summary>
        /// True only when the main form reports automation on and the first load has finished
        /// (openSingle set); CyclicThread refreshes only while this holds, so turning automation
        /// off pauses periodic refreshes without stopping the thread.
        /// </summary>
        public bool SingleMode { get { return Program.MainApp.GetAutomationState && openSingle; } }
        #endregion


        #region 线程控制
        /*
         * 此线程类(非UI线程)，用于启动一些后台线程在运行。如果存在任何主面板UI的，只要调用Invoke即可。
         */
        public bool StopIt = false;//停止线程
        /// <summary>
        /// Starts false and is set to true by LoadThread after its first MainRefresh returns, even
        /// if that refresh failed; while false, MainRefresh calls the form's ThreadStart and
        /// ThreadEnd around the download.
        /// </summary>
        public bool openSingle = false;//启动线程

        /// <summary>
        /// 初始化下载对象并启动后台线程
        /// </summary>
        public MainThread() {
            // The downloaders are built before either thread starts, because both threads reach
            // them through MainRefresh and CyclicThread reads downCodeByQQTXFFC's options for its
            // sleep interval.
            downCodeByHNFFC = new DownData(this, ConfigurationStatus.LotteryType.HNFFC);//初始化download对象
            downCodeByHN5FC = new DownData(this, ConfigurationStatus.LotteryType.HN5FC);//初始化download对象
            downCodeByVRJX = new DownData(this, ConfigurationStatus.LotteryType.VRJX);//初始化download对象
            downCodeByVR3F = new DownData(this, ConfigurationStatus.LotteryType.VR3F);//初始化download对象
            downCodeByVRSC = new DownData(this, ConfigurationStatus.LotteryType.VRSC);//初始化download对象
            downCodeByXXYFT = new DownData(this, ConfigurationStatus.LotteryType.XXYFT);//初始化download对象
            downCodeByLFXYFT = new DownData(this, ConfigurationStatus.LotteryType.LFXYFT);//初始化download对象
            downCodeByAZXY10 = new DownData(this, ConfigurationStatus.LotteryType.AZXY10);//初始化download对象
            downCodeByQQTXFFC = new DownData(this, ConfigurationStatus.LotteryType.QQTXFFC);//初始化download对象
            downCodeByTXWFC = new DownData(this, ConfigurationStatus.LotteryType.TXWFC);//初始化download对象
            downCodeByTXSFC = new DownData(this, ConfigurationStatus.LotteryType.TXSFC);//初始化download对象
            downCodeByJSFT = new DownData(this, ConfigurationStatus.LotteryType.JSFT);//初始化download对象
            downCodeByJSSC = new DownData(this, ConfigurationStatus.LotteryType.JSSC);//初始化download对象
            downCodeByTWN5FC = new DownData(this, ConfigurationStatus.LotteryType.TWN5FC);//初始化download对象
            downCodeByTWPK10 = new DownData(this, ConfigurationStatus.LotteryType.TWPK10);//初始化download对象
            downCodeByCCQQFFC = new DownData(this, ConfigurationStatus.LotteryType.CCQQFFC);//初始化download对象
            downCodeByYK2GGFFC = new DownData(this, ConfigurationStatus.LotteryType.YK2GGFFC);//初始化download对象
            downCodeByYTBFFC = new DownData(this, ConfigurationStatus.LotteryType.YTBFFC);//初始化download对象
            downCodeByVRBJSC = new DownData(this, ConfigurationStatus.LotteryType.VRBJSC);//初始化download对象
            downCodeByTYO1D5FC = new DownData(this, ConfigurationStatus.LotteryType.TYO1D5FC);//初始化download对象
            downCodeByUSE2FC = new DownData(this, ConfigurationStatus.LotteryType.USE2FC);//初始化download对象
            downCodeByVNHN5FC = new DownData(this, ConfigurationStatus.LotteryType.VNHN5FC);//初始化download对象
            downCodeByHK6 = new DownData(this, ConfigurationStatus.LotteryType.HK6);//初始化download对象
            downCodeByHKMK6 = new DownData(this, ConfigurationStatus.LotteryType.HKMK6);//初始化download对象
            downCodeByMAHK6 = new DownData(this, ConfigurationStatus.LotteryType.MAHK6);//初始化download对象
            downCodeByMAHK62 = new DownData(this, ConfigurationStatus.LotteryType.MAHK62);//初始化download对象
            downCodeByANLSSC = new DownData(this, ConfigurationStatus.LotteryType.ANLSSC);//初始化download对象
            downCodeByANL3FC = new DownData(this, ConfigurationStatus.LotteryType.ANL3FC);//初始化download对象
            downCodeByTRXBHFFC = new DownData(this, ConfigurationStatus.LotteryType.TRXBHFFC);//初始化download对象
            downCodeByTRXBH3FC = new DownData(this, ConfigurationStatus.LotteryType.TRXBH3FC);//初始化download对象
            downCodeByTRXBH5FC = new DownData(this, ConfigurationStatus.LotteryType.TRXBH5FC);//初始化download对象
            downCodeByTONBHFFC = new DownData(this, ConfigurationStatus.LotteryType.TONBHFFC);//初始化download对象
            downCodeByTONBH3FC = new DownData(this, ConfigurationStatus.LotteryType.TONBH3FC);//初始化download对象
            downCodeByTONBH5FC = new DownData(this, ConfigurationStatus.LotteryType.TONBH5FC);//初始化download对象
            downCodeByETHBHFFC = new DownData(this, ConfigurationStatus.LotteryType.ETHBHFFC);//初始化download对象
            downCodeByETHBH3FC = new DownData(this, ConfigurationStatus.LotteryType.ETHBH3FC);//初始化download对象
            downCodeByETHBH5FC = new DownData(this, ConfigurationStatus.LotteryType.ETHBH5FC);//初始化download对象
            downCodeByBSCBHFFC = new DownData(this, ConfigurationStatus.LotteryType.BSCBHFFC);//初始化download对象
            downCodeByBSCBH3FC = new DownData(this, ConfigurationStatus.LotteryType.BSCBH3FC);//初始化download对象
            downCodeByBSCBH5FC = new DownData(this, ConfigurationStatus.LotteryType.BSCBH5FC);//初始化download对象
            downCodeByTRONBHFFC = new DownData(this, ConfigurationStatus.LotteryType.TRONBHFFC);//初始化download对象
            downCodeByTRONBH3FC = new DownData(this, ConfigurationStatus.LotteryType.TRONBH3FC);//初始化download对象
            downCodeByTRONBH5FC = new DownData(this, ConfigurationStatus.LotteryType.TRONBH5FC);//初始化download对象
            downCodeByETHBH1FPK10 = new DownData(this, ConfigurationStatus.LotteryType.ETHBH1FPK10);//初始化download对象
            downCodeByETHBH3FPK10 = new DownData(this, ConfigurationStatus.LotteryType.ETHBH3FPK10);//初始化download对象
            downCodeByETHBH5FPK10 = new DownData(this, ConfigurationStatus.LotteryType.ETHBH5FPK10);//初始化download对象
            downCodeByBSCBH1FPK10 = new DownData(this, ConfigurationStatus.LotteryType.BSCBH1FPK10);//初始化download对象
            downCodeByBSCBH3FPK10 = new DownData(this, ConfigurationStatus.LotteryType.BSCBH3FPK10);//初始化download对象
            downCodeByBSCBH5FPK10 = new DownData(this, ConfigurationStatus.LotteryType.BSCBH5FPK10);//初始化download对象
            downCodeByTRONBH1FPK10 = new DownData(this, ConfigurationStatus.LotteryType.TRONBH1FPK10);//初始化download对象
            downCodeByTRONBH3FPK10 = new DownData(this, ConfigurationStatus.LotteryType.TRONBH3FPK10);//初始化download对象
            downCodeByTRONBH5FPK10 = new DownData(this, ConfigurationStatus.LotteryType.TRONBH5FPK10);//初始化download对象

            // The parameterized start lets the initial call pass the refresh flag as an object,
            // which LoadThread converts back with Convert.ToBoolean.
            loadThread = new Thread(new ParameterizedThreadStart(LoadThread));
            loadThread.IsBackground = true;
            // Background threads do not keep the process alive, so closing the main form ends them
            // even without CloseThreadList.
            loadThread.Start((bool)true); //启动自身线程

            // Started after loadThread exists so its first ThreadState check never sees a null
            // field; until loadThread stops, this thread only sleeps in one-second steps.
            cyclicThread = new Thread(CyclicThread);
            cyclicThread.IsBackground = true;
            cyclicThread.Start();               //启动线程，循环刷新数据
            // Order here decides abort order in CloseThreadList: cyclicThread is aborted before
            // loadThread.
            ThreadList.Add(cyclicThread);
            ThreadList.Add(loadThread);
            // Appends a bool value, false at construction, rather than a link to the StopIt field.
            StopItList.Add((bool)StopIt);
        }
        /// <summary>
        /// Shutdown happens in two passes: first every StopItList flag is set, then Abort is called
        /// on each registered thread in list order.
        /// </summary>
        public void CloseThreadList() {//关闭线程
            // An empty list skips this loop; with the constructor's single entry it runs once.
            for (int i = 0; i < StopItList.Count; i++) {
                StopItList[i] = true;
            }
            // Each thread in ThreadList gets Abort called in turn, including loadThread, which has
            // normally already finished its single refresh.
            for (int i = 0; i < ThreadList.Count; i++) {
                ThreadList[i].Abort();
            }
        }
        /// <summary>
        /// 刷新所有数据
        /// </summary>
        private bool MainRefresh(bool RefreshData) {
            // Defaults to true, so a lottery ID with no matching branch, or RefreshData false,
            // returns true without downloading anything.
            bool blnLoadSet = true;
            try {
                // Invoke blocks this worker until the UI thread has run ThreadStart, so the form
                // sees the start notification before any download begins; skipped once openSingle
                // is true, so only the initial load from LoadThread shows it.
                if (!openSingle) Program.MainApp.Invoke(new LoadDelegate(Program.MainApp.ThreadStart));
                // With RefreshData false only the ThreadStart and ThreadEnd callbacks run (when
                // openSingle is false); both callers in this class pass true.
                if (RefreshData) {
                    // Each branch uses exact, case-sensitive string equality on the selected
                    // lottery's ID and refreshes only the matching downloader; at most one Refresh
                    // runs per call.
                    if (AppInfo.Current.Lottery.ID == "HNFFC")
                    {
                        blnLoadSet = downCodeByHNFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "VRSC")
                    {
                        blnLoadSet = downCodeByVRSC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "VR3F")
                    {
                        blnLoadSet = downCodeByVR3F.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "HN5FC")
                    {
                        blnLoadSet = downCodeByHN5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "VRJX")
                    {
                        blnLoadSet = downCodeByVRJX.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "XXYFT")
                    {
                        blnLoadSet = downCodeByXXYFT.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "LFXYFT")
                    {
                        blnLoadSet = downCodeByLFXYFT.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "AZXY10")
                    {
                        blnLoadSet = downCodeByAZXY10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TXWFC")
                    {
                        blnLoadSet = downCodeByTXWFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TXSFC")
                    {
                        blnLoadSet = downCodeByTXSFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "JSFT")
                    {
                        blnLoadSet = downCodeByJSFT.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "JSSC")
                    {
                        blnLoadSet = downCodeByJSSC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "QQTXFFC")
                    {
                        // The QQTXFFC downloader is refreshed only when it is the selected
                        // lottery, but its OpenDataOption.RefreshTime sets CyclicThread's pause
                        // for every lottery.
                        blnLoadSet = downCodeByQQTXFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TWN5FC")
                    {
                        blnLoadSet = downCodeByTWN5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TWPK10")
                    {
                        blnLoadSet = downCodeByTWPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "CCQQFFC")
                    {
                        blnLoadSet = downCodeByCCQQFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "YK2GGFFC")
                    {
                        blnLoadSet = downCodeByYK2GGFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "YTBFFC")
                    {
                        blnLoadSet = downCodeByYTBFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "VRBJSC")
                    {
                        blnLoadSet = downCodeByVRBJSC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TYO1D5FC")
                    {
                        blnLoadSet = downCodeByTYO1D5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "USE2FC")
                    {
                        blnLoadSet = downCodeByUSE2FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "VNHN5FC")
                    {
                        blnLoadSet = downCodeByVNHN5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "HK6")
                    {
                        blnLoadSet = downCodeByHK6.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "HKMK6")
                    {
                        blnLoadSet = downCodeByHKMK6.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "MAHK6")
                    {
                        // Because the comparison is full equality, not a prefix match, "MAHK6"
                        // reaches only this branch and "MAHK62" only the next one, so branch order
                        // does not matter.
                        blnLoadSet = downCodeByMAHK6.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "MAHK62")
                    {
                        blnLoadSet = downCodeByMAHK62.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ANLSSC")
                    {
                        blnLoadSet = downCodeByANLSSC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ANL3FC")
                    {
                        blnLoadSet = downCodeByANL3FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRXBHFFC")
                    {
                        // For example, an ID of "TRONBH3FC" skips every test until its own branch
                        // and calls downCodeByTRONBH3FC.Refresh(); an ID such as "ABC" matches
                        // none and leaves blnLoadSet at true.
                        blnLoadSet = downCodeByTRXBHFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRXBH3FC")
                    {
                        blnLoadSet = downCodeByTRXBH3FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRXBH5FC")
                    {
                        blnLoadSet = downCodeByTRXBH5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TONBHFFC")
                    {
                        blnLoadSet = downCodeByTONBHFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TONBH3FC")
                    {
                        blnLoadSet = downCodeByTONBH3FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TONBH5FC")
                    {
                        blnLoadSet = downCodeByTONBH5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ETHBHFFC")
                    {
                        blnLoadSet = downCodeByETHBHFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ETHBH3FC")
                    {
                        blnLoadSet = downCodeByETHBH3FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ETHBH5FC")
                    {
                        blnLoadSet = downCodeByETHBH5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "BSCBHFFC")
                    {
                        blnLoadSet = downCodeByBSCBHFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "BSCBH3FC")
                    {
                        blnLoadSet = downCodeByBSCBH3FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "BSCBH5FC")
                    {
                        blnLoadSet = downCodeByBSCBH5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRONBHFFC")
                    {
                        blnLoadSet = downCodeByTRONBHFFC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRONBH3FC")
                    {
                        blnLoadSet = downCodeByTRONBH3FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRONBH5FC")
                    {
                        blnLoadSet = downCodeByTRONBH5FC.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ETHBH1FPK10")
                    {
                        blnLoadSet = downCodeByETHBH1FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ETHBH3FPK10")
                    {
                        blnLoadSet = downCodeByETHBH3FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "ETHBH5FPK10")
                    {
                        blnLoadSet = downCodeByETHBH5FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "BSCBH1FPK10")
                    {
                        blnLoadSet = downCodeByBSCBH1FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "BSCBH3FPK10")
                    {
                        blnLoadSet = downCodeByBSCBH3FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "BSCBH5FPK10")
                    {
                        blnLoadSet = downCodeByBSCBH5FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRONBH1FPK10")
                    {
                        blnLoadSet = downCodeByTRONBH1FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRONBH3FPK10")
                    {
                        blnLoadSet = downCodeByTRONBH3FPK10.Refresh();
                    }
                    else if (AppInfo.Current.Lottery.ID == "TRONBH5FPK10")
                    {
                        // The last branch; there is no else, so unknown IDs fall through without
                        // error.
                        blnLoadSet = downCodeByTRONBH5FPK10.Refresh();
                    }
                }
                // Mirrors the ThreadStart call. It runs on the UI thread through Invoke and is
                // skipped after the first load. It is also skipped if Refresh or the first Invoke
                // threw, because control jumps straight to the catch.
                if (!openSingle) Program.MainApp.Invoke(new LoadParameterDelegate(Program.MainApp.ThreadEnd));
            }
            catch { }
            // True means either a successful Refresh or no Refresh at all; the callers in this
            // class ignore this value.
            return blnLoadSet;
        }

        /// <summary>
        /// 启动线程刷新数据
        /// </summary>
        /// <param name="RefreshData"></param>
        public void LoadThread(object RefreshData) {
            // Convert.ToBoolean accepts the boxed true passed by the constructor; the boolean
            // result of MainRefresh is discarded.
            MainRefresh(Convert.ToBoolean(RefreshData));
            // Set only after the first refresh completes, which both enables SingleMode for
            // CyclicThread and stops MainRefresh from calling the form's start and end callbacks
            // again.
            openSingle = true;
        }
        /// <summary>
        /// 循环刷新数据
        /// </summary>
        private void CyclicThread() {

            // The loop checks this instance's StopIt field on each pass; when it is not set, the
            // thread keeps cycling until aborted or the process exits.
            while (!StopIt)
            {
                // ThreadState reaches Stopped once LoadThread returns, so periodic refreshing
                // never overlaps the initial load.
                if (loadThread.ThreadState == ThreadState.Stopped)
                {
                    try {
                        // SingleMode reads the form's automation state on every cycle; when it is
                        // false the refresh is skipped but the sleep below still runs, so
                        // re-enabling automation takes effect on the next cycle.
                        if (SingleMode)
                            MainRefresh(true);
                    }
                    catch { }
                    // The pause comes from the QQTXFFC downloader's options whichever lottery is
                    // selected, and is measured from the end of the refresh, so the real period is
                    // the refresh duration plus this wait.
                    Thread.Sleep(downCodeByQQTXFFC.OpenDataOption.RefreshTime);
                }
                else
                {
                    // Polls the initial load once per second; continue returns to the StopIt
                    // check, so a stop request is still noticed during the wait.
                    Thread.Sleep(1000);
                    continue;
                }
            }
        }
        #endregion

        #region 窗体调用委托
        /// <summary>
        /// 数据刷新
        /// </summary>
        public delegate void LoadDelegate();
        /// <summary>
        /// 界面数据刷新
        /// </summary>
        public delegate void LoadParameterDelegate();
        /// <summary>
        /// 将刷新数据(包括计划信息)显示在窗体上
        /// </summary>
        /// <param name="pDataList"></param>
        /// <param name="pLottery"></param>
        public delegate void RefreshListDelegate(List<string> pDataList, ConfigurationStatus.LotteryType pLottery);//操作类型+数据
        /// <summary>
        /// 把整型数据显示在窗体上
        /// </summary>
        /// <param name="pCount"></param>
        public delegate void RefreshIntDelegate(int pCount);
        /// <summary>
        /// 刷新网站的状态指示
        /// </summary>
        /// <param name="pWeb"></param>
        public delegate void RefreshWebDelegate(string pWeb, string pStatus);
        /// <summary>
        /// Parameterless signature for form methods that refresh a list without being given data.
        /// </summary>
        public delegate void RefreshVoidListDelegate();
        #endregion

    }
}
