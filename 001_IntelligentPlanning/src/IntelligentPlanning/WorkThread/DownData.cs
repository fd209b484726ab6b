/*
 * Downloads lottery draw results for one lottery type from an XML feed and keeps them as
 * "expect<TAB>code" lines. Refresh rebuilds DataList from the cached DataString. It then calls
 * LoadCodeByWeb, which uses GetWebDate to pick the feed file for the type and a parser that
 * appends rows not yet in the list. On success LoadCodeByWeb sorts the list in descending order
 * and writes it back to DataString. The list is then passed, with the type, to
 * Program.MainApp.RefreshData through Invoke. DataList, DataString and the OpenDataOption counters
 * are state shared across calls, and each parse resets and refills the counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace IntelligentPlanning.WorkThread
{
    /// <summary>
    /// Holds the draw data for a single lottery type; one instance is built per type, and the type
    /// decides which feed URL GetWebDate uses.
    /// </summary>
    class DownData
    {   
        private MainThread mainThread;
        /// <summary>
        /// Working list of "expect&lt;TAB&gt;code" rows; the parsers check it for duplicates and
        /// append new rows to it.
        /// </summary>
        public List<String> DataList = new List<String>();
        /// <summary>
        /// Cache of the last good result, as CRLF-joined rows in descending order; Refresh rebuilds
        /// DataList from it, so it is what survives between refreshes.
        /// </summary>
        public String DataString = "" ;

        /// <summary>
        /// Bound in the constructor to Program.MainApp.RefreshData and always invoked with
        /// (DataList, type).
        /// </summary>
        public MainThread.RefreshListDelegate refreshDataDelegate;
        public OpenDataClass OpenDataOption;
        public int GetExpect = 120;
        public ConfigurationStatus.LotteryType type;

        /// <summary>
        /// Keeps the owning thread and the lottery type, creates the option holder and binds the
        /// refresh delegate; the path and file are not set here but by LoadParameter on each
        /// Refresh.
        /// </summary>
        public DownData(MainThread pThread, ConfigurationStatus.LotteryType pType)
        {
            mainThread = pThread;
            type = pType;
            OpenDataOption = new OpenDataClass();
            refreshDataDelegate = new MainThread.RefreshListDelegate(Program.MainApp.RefreshData);

        }

        /// <summary>
        /// Builds the data file path from the main form's OpenDataPath and the current lottery ID,
        /// for example a path "D:\data\" and ID "X" give "D:\data\X.txt"; the ID comes from
        /// AppInfo.Current, not from this instance's type.
        /// </summary>
        public void LoadParameter()
        {
            OpenDataOption.Path = Program.MainApp.OpenDataPath;
            OpenDataOption.File = OpenDataOption.Path + AppInfo.Current.Lottery.ID + ".txt";
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public bool Refresh()
        {   
            // Whether the list was empty before this refresh decides, below, if the UI is updated
            // even when no new draws arrive.
            bool pIsNull = false;
            if (DataList == null || DataList.Count == 0)
                pIsNull = true;
            // Clearing first means the duplicate checks in the parsers compare against the rows
            // rebuilt from DataString, not against rows left over from a failed earlier pass.
            if (DataList != null)
                DataList.Clear();
            // LoadParameter is run through Program.MainApp.Invoke so it executes on the thread
            // that owns the main form.
            Program.MainApp.Invoke(new MainThread.LoadDelegate(LoadParameter));
            // On the first call DataString is empty, so the list stays empty and every fetched row
            // counts as new.
            if (DataString != "")
                DataList = CommFunc.ReadTextFileToList2(DataString);
            // New rows were found: push the updated list to the UI and report success.
            if (LoadCodeByWeb())
            {
                Program.MainApp.Invoke(refreshDataDelegate, DataList, type);
                return true;
            }
            else if (pIsNull)
            {
                Program.MainApp.Invoke(refreshDataDelegate, DataList, type);
                return true;
            }
            // Nothing new and the UI already had data: the UI is left unchanged.
            return false;
        }




        #region 从web上取开奖数据
        
        /// <summary>
        /// Fetches and merges web data. Only when GetWebDate reports new rows does it reorder
        /// DataList and rebuild DataString; any exception thrown here yields false and leaves
        /// DataString untouched.
        /// </summary>
        public bool LoadCodeByWeb()
        {
            try
            {
                if (GetWebDate())
                {
                    // Sort then Reverse gives descending string order, so with equal-length expect
                    // keys the latest issue comes first.
                    DataList.Sort();
                    DataList.Reverse();
                    string temp = "";
                    foreach (string data in DataList)
                    {
                        // Only lines holding a tab (an expect and a code) are kept in the cache;
                        // any other line is dropped here.
                        if (data.IndexOf("\t") > -1)
                            temp = temp + data + "\r\n";
                    }
                    // Trim removes the trailing CRLF left by the loop, so the cache holds no empty
                    // final line.
                    DataString = temp.Trim();
                    return true;
                }
            }
            catch (Exception exp) { }
            return false;
        }

        /// <summary>
        /// 解析网站数据
        /// </summary>
        /// <returns>true: 获取新数据  fase: 没有获取新数据</returns>
        public bool  GetWebDate()
        {
            if (type == ConfigurationStatus.LotteryType.HN5FC)
            {
                String url = AppInfo.DataUrl + "/hn5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
                    
            }
            else if (type == ConfigurationStatus.LotteryType.HNFFC)
            {                               
                String url = AppInfo.DataUrl + "/hnffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;                                                           
            }
            else if (type == ConfigurationStatus.LotteryType.VRJX)
            {
                String url = AppInfo.DataUrl + "/vr15.xml";

                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.VR3F)
            {
                String url = AppInfo.DataUrl + "/vr3.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.VRSC)
            {
                String url = AppInfo.DataUrl + "/vrsc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.XXYFT)
            {
                String url = AppInfo.DataUrl + "/xxyft.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;

            }
            else if (type == ConfigurationStatus.LotteryType.LFXYFT)
            {
                String url = AppInfo.DataUrl + "/lfxyft.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;

            }
            else if (type == ConfigurationStatus.LotteryType.AZXY10)
            {
                String url = AppInfo.DataUrl + "/azxy10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TXWFC)
            {
                String url = AppInfo.DataUrl + "/txwfc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TXSFC)
            {
                String url = AppInfo.DataUrl + "/txsfc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.JSFT)
            {
                String url = AppInfo.DataUrl + "/jsft.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.JSSC)
            {
                // For JSSC the file name is upper case "JSPK10"; the parsers test for "JSPK10"
                // separately because their lower-case "pk10" check does not match it.
                String url = AppInfo.DataUrl + "/JSPK10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.QQTXFFC)
            {
                String url = AppInfo.DataUrl + "/txffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TWN5FC)
            {
                String url = AppInfo.DataUrl + "/twn5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TWPK10)
            {
                String url = AppInfo.DataUrl + "/twpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.CCQQFFC)
            {
                String url = AppInfo.DataUrl + "/ccqqffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.YK2GGFFC)
            {
                String url = AppInfo.DataUrl + "/yk2ggffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.YTBFFC)
            {
                String url = AppInfo.DataUrl + "/ytbffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.VRBJSC)
            {
                String url = AppInfo.DataUrl + "/vrbjsc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TYO1D5FC)
            {
                String url = AppInfo.DataUrl + "/tyo1d5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.USE2FC)
            {
                String url = AppInfo.DataUrl + "/use2fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.VNHN5FC)
            {
                String url = AppInfo.DataUrl + "/vnhn5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.HK6)
            {
                String url = AppInfo.DataUrl + "/hk6.xml";
                // HK6-style feeds keep expect and opencode exactly as sent, with no prefix
                // stripping and no separator removal.
                if (GetWebHK6ByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.HKMK6)
            {
                String url = AppInfo.DataUrl + "/hkmk6.xml";
                if (GetWebHK6ByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.MAHK6)
            {
                String url = AppInfo.DataUrl + "/mahk6.xml";
                if (GetWebHK6ByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.MAHK62)
            {
                String url = AppInfo.DataUrl + "/mahk62.xml";
                if (GetWebHK6ByCaiLeLe(url))
                    return true;
            }

            else if (type == ConfigurationStatus.LotteryType.ANLSSC)
            {
                String url = AppInfo.DataUrl + "/anlssc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.ANL3FC)
            {
                String url = AppInfo.DataUrl + "/anl3fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRXBHFFC)
            {
                String url = AppInfo.DataUrl + "/trxbhffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRXBH3FC)
            {
                String url = AppInfo.DataUrl + "/trxbh3fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRXBH5FC)
            {
                String url = AppInfo.DataUrl + "/trxbh5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TONBHFFC)
            {
                String url = AppInfo.DataUrl + "/tonbhffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TONBH3FC)
            {
                String url = AppInfo.DataUrl + "/tonbh3fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TONBH5FC)
            {
                String url = AppInfo.DataUrl + "/tonbh5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.ETHBHFFC)
            {
                String url = AppInfo.DataUrl + "/ethbhffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.ETHBH3FC)
            {
                String url = AppInfo.DataUrl + "/ethbh3fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.ETHBH5FC)
            {
                String url = AppInfo.DataUrl + "/ethbh5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.BSCBHFFC)
            {
                String url = AppInfo.DataUrl + "/bscbhffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.BSCBH3FC)
            {
                String url = AppInfo.DataUrl + "/bscbh3fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.BSCBH5FC)
            {
                String url = AppInfo.DataUrl + "/bscbh5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRONBHFFC)
            {
                String url = AppInfo.DataUrl + "/tronbhffc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRONBH3FC)
            {
                String url = AppInfo.DataUrl + "/tronbh3fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRONBH5FC)
            {
                String url = AppInfo.DataUrl + "/tronbh5fc.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.ETHBH1FPK10)
            {
                String url = AppInfo.DataUrl + "/ethbh1fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.ETHBH3FPK10)
            {
                String url = AppInfo.DataUrl + "/ethbh3fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.ETHBH5FPK10)
            {
                String url = AppInfo.DataUrl + "/ethbh5fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.BSCBH1FPK10)
            {
                String url = AppInfo.DataUrl + "/bscbh1fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.BSCBH3FPK10)
            {
                String url = AppInfo.DataUrl + "/bscbh3fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.BSCBH5FPK10)
            {
                String url = AppInfo.DataUrl + "/bscbh5fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRONBH1FPK10)
            {
                String url = AppInfo.DataUrl + "/tronbh1fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRONBH3FPK10)
            {
                String url = AppInfo.DataUrl + "/tronbh3fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            else if (type == ConfigurationStatus.LotteryType.TRONBH5FPK10)
            {
                String url = AppInfo.DataUrl + "/tronbh5fpk10.xml";
                if (GetWebSSCByCaiLeLe(url))
                    return true;
            }
            // Reached when the type has no branch or its parser reported no new rows.
            return false;
        }


        /// <summary>
        /// Parses an SSC-style feed by splitting the text at each "&lt;row". The last fragment
        /// serves as the check row: if its formatted line is already in DataList, or it could not
        /// be formatted, nothing is added and the result is false. Otherwise every row is formatted
        /// the same way and those not yet in DataList are appended through CommonLate. A row that
        /// throws while being formatted stops the whole pass with false and nothing appended.
        /// </summary>
        private bool GetWebSSCByCaiLeLe(String pUrl)
        {
            bool pStatus = false;
            // Both counters are reset on every call, so they describe only the most recent fetch:
            // GetData counts rows read and GetNewData counts rows appended.
            OpenDataOption.GetNewData = 0;
            OpenDataOption.GetData = 0;
            List<String> getData = new List<string>();
            try{
                String UtilityFile = CommFunc.GetHTTP(pUrl);
                // An empty body and the literal "ERRHOST" are both treated as a failed download.
                if (UtilityFile == "" || UtilityFile=="ERRHOST")
                    return false;
                // Index 0 of the split is whatever text precedes the first "<row", so the loop
                // below starts at 1. A body with no "<row" gives a single element, and the check
                // row is then taken from that text.
                string[] CodeRows = Regex.Split(UtilityFile, "<row");
                String MaxExpect = "";
                String Content = "";
                try
                {
                    MaxExpect = CommFunc.GetBody(CodeRows[CodeRows.Length - 1], "expect=\"", "\"");
                    // A leading "20" is dropped from the issue number except for the anl3fc and
                    // tronbhffc feeds, e.g. "20123456" becomes "123456". An expect shorter than
                    // two characters throws here; the inner catch then leaves Content empty, so
                    // the call returns false.
                    if (MaxExpect.Substring(0, 2) == "20"&&!pUrl.Contains("anl3fc")&&!pUrl.Contains("tronbhffc"))
                        MaxExpect = MaxExpect.Substring(2);


                    String MaxOpenCode = CommFunc.GetBody(CodeRows[CodeRows.Length - 1], "opencode=\"", "\"");
                    // For PK10-style feeds (any URL containing pk10, vrsc, vrbjsc, xxyft, lfxyft,
                    // azxy10, jsft, JSPK10, twpk10, anlssc or anl3fc) every "a" is removed and the
                    // commas are kept. For all other feeds the commas are removed, e.g.
                    // "1,2,3,4,5" becomes "12345". This list must match the one in the row loop,
                    // or the check row would never equal a stored row.
                    MaxOpenCode = pUrl.Contains("pk10")||pUrl.Contains("vrsc")||pUrl.Contains("vrbjsc")||pUrl.Contains("xxyft")
                        || pUrl.Contains("lfxyft") || pUrl.Contains("azxy10")||pUrl.Contains("jsft")||pUrl.Contains("JSPK10")||pUrl.Contains("twpk10")
                        ||pUrl.Contains("anlssc")||pUrl.Contains("anl3fc")? MaxOpenCode.Replace("a", "") : MaxOpenCode.Replace(",", "");
                    MaxOpenCode = MaxOpenCode.TrimEnd();

                    // vrsc and vrbjsc codes are zero-padded per number, e.g. "3,10,7" becomes
                    // "03,10,07", so that rows compare equal to the stored format.
                    if (pUrl.Contains("vrsc") || pUrl.Contains("vrbjsc"))
                    {
                        String temp = "";
                        String[] tempCodes = MaxOpenCode.Split(',');
                        foreach (String code in tempCodes)
                        {
                            if (temp != "")
                                temp += ",";
                            temp = temp + (code.Length == 1 ? "0" + code : code);
                        }
                        MaxOpenCode = temp;
                    }
                    // Content is built only after every step succeeds; if any step throws, it
                    // stays empty and the duplicate test treats the fetch as having no new data.
                    Content = MaxExpect + "\t" + MaxOpenCode;
                }
                catch
                {
                }

                // If the check row is already present, the feed is taken to hold nothing new and
                // the rows are not scanned.
                if (DataList.IndexOf(Content) > -1 || Content == "")
                {
                    pStatus = false;
                }
                else
                {
                    // Each row goes through the same prefix, separator and padding rules as the
                    // check row. Rows already in DataList are counted in GetData but not added.
                    // IndexOf is a linear search, so each row costs a scan of the whole list.
                    for (int i = 1; i < CodeRows.Length; i++)
                    {
                        String Row = CodeRows[i];
                        // A row without an expect attribute, or with one shorter than two
                        // characters, throws on Substring; the outer catch then returns false, and
                        // the rows collected so far are not added.
                        String expect = CommFunc.GetBody(Row, "expect=\"", "\"");
                        if (expect.Substring(0, 2) == "20"&&!pUrl.Contains("anl3fc")&&!pUrl.Contains("tronbhffc"))
                            expect = expect.Substring(2);
                        // The opencode value is held in a variable named time; it is the draw
                        // code, formatted below.
                        String time = CommFunc.GetBody(Row, "opencode=\"", "\"");
                        time = pUrl.Contains("pk10") || pUrl.Contains("vrsc") || pUrl.Contains("vrbjsc") || pUrl.Contains("xxyft") || pUrl.Contains("lfxyft")||pUrl.Contains("jsft")||pUrl.Contains("JSPK10")||pUrl.Contains("twpk10")
                        ||pUrl.Contains("anlssc")||pUrl.Contains("anl3fc") || pUrl.Contains("azxy10") 
                            ? time.Replace("a", "") : time.Replace(",", "");
                        time = time.TrimEnd();
                        string temp="";
                        if (pUrl.Contains("vrsc") || pUrl.Contains("vrbjsc"))
                        {
                             temp = "";
                            String[] tempCodes = time.Split(',');
                            foreach (String code in tempCodes)
                            {
                                if (temp != "")
                                    temp += ",";
                                temp = temp + (code.Length == 1 ? "0" + code : code);
                            }
                            time = temp;
                        }
                        temp = expect + "\t" + time;
                        OpenDataOption.GetData++;
                        // This compares only against DataList, not against getData, so a row
                        // repeated within the same feed is added twice.
                        if (DataList.IndexOf(temp) < 0)
                        {
                            getData.Add(temp);
                            OpenDataOption.GetNewData++;
                        }
                    }
                    // New rows are appended only after the whole feed has been read, so a failure
                    // mid-loop leaves DataList unchanged.
                    CommonLate(true, getData);
                    pStatus = true;
                }
            }
            catch {
            }
            return pStatus;
        }

        /// <summary>
        /// Same flow as the SSC parser, but the code is kept as sent apart from trimming, and the
        /// "20" prefix is always stripped; only an empty body, not "ERRHOST", counts as a failed
        /// download.
        /// </summary>
        private bool GetWeb11X5ByCaiLeLe(String pUrl)
        {
            bool pStatus = false;
            OpenDataOption.GetNewData = 0;
            OpenDataOption.GetData = 0;
            List<String> getData = new List<string>();
            try{
                String UtilityFile = CommFunc.GetHTTP(pUrl);
                if (UtilityFile == "")
                    return false;
                string[] CodeRows = Regex.Split(UtilityFile, "<row");
                String MaxExpect = "";
                String Content = "";
                try
                {
                    MaxExpect = CommFunc.GetBody(CodeRows[CodeRows.Length - 1], "expect=\"", "\"");
                    // This strip has no feed exceptions, e.g. "20123" becomes "123".
                    if (MaxExpect.Substring(0, 2) == "20")
                        MaxExpect = MaxExpect.Substring(2);

                    String MaxOpenCode = CommFunc.GetBody(CodeRows[CodeRows.Length - 1], "opencode=\"", "\"");
                    MaxOpenCode = MaxOpenCode.TrimEnd();
                    Content = MaxExpect + "\t" + MaxOpenCode;
                }
                catch
                {
                }

                if (DataList.IndexOf(Content) > -1 || Content == "")
                {
                    pStatus = false;
                }
                else
                {
                    // As in the SSC parser, index 0 is the text before the first "<row" and is
                    // skipped, and only rows not yet in DataList are collected.
                    for (int i = 1; i < CodeRows.Length; i++)
                    {
                        String Row = CodeRows[i];
                        String expect = CommFunc.GetBody(Row, "expect=\"", "\"");
                        if (expect.Substring(0, 2) == "20")
                            expect = expect.Substring(2);
                        String time = CommFunc.GetBody(Row, "opencode=\"", "\"");
                        time = time.TrimEnd();
                        String temp = expect + "\t" + time;
                        OpenDataOption.GetData++;
                        if (DataList.IndexOf(temp) < 0)
                        {
                            getData.Add(temp);
                            OpenDataOption.GetNewData++;
                        }
                    }
                    CommonLate(true, getData);
                    pStatus = true;
                }
            }
            catch {
            }
            return pStatus;
        }

        /// <summary>
        /// Parses HK6-style feeds with the same check-row and append logic as the other parsers.
        /// expect and opencode are only trimmed, so the stored code keeps its original separators;
        /// only an empty body counts as a failed download.
        /// </summary>
        private bool GetWebHK6ByCaiLeLe(String pUrl)
        {
            bool pStatus = false;
            OpenDataOption.GetNewData = 0;
            OpenDataOption.GetData = 0;
            List<String> getData = new List<string>();
            try
            {
                String UtilityFile = CommFunc.GetHTTP(pUrl);
                if (UtilityFile == "")
                    return false;
                string[] CodeRows = Regex.Split(UtilityFile, "<row");
                String MaxExpect = "";
                String Content = "";
                try
                {
                    MaxExpect = CommFunc.GetBody(CodeRows[CodeRows.Length - 1], "expect=\"", "\"");
                    String MaxOpenCode = CommFunc.GetBody(CodeRows[CodeRows.Length - 1], "opencode=\"", "\"");
                    MaxOpenCode = MaxOpenCode.TrimEnd();
                    Content = MaxExpect + "\t" + MaxOpenCode;
                }
                catch
                {
                }

                // The check row is the last "<row" fragment; if it is already stored or could not
                // be read, the call returns false without scanning the rows.
                if (DataList.IndexOf(Content) > -1 || Content == "")
                {
                    pStatus = false;
                }
                else
                {
                    for (int i = 1; i < CodeRows.Length; i++)
                    {
                        String Row = CodeRows[i];
                        String expect = CommFunc.GetBody(Row, "expect=\"", "\"");
                        String time = CommFunc.GetBody(Row, "opencode=\"", "\"");
                        time = time.TrimEnd();
                        String temp = expect + "\t" + time;
                        OpenDataOption.GetData++;
                        if (DataList.IndexOf(temp) < 0)
                        {
                            getData.Add(temp);
                            OpenDataOption.GetNewData++;
                        }
                    }
                    CommonLate(true, getData);
                    pStatus = true;
                }
            }
            catch { }
            return pStatus;
        }

        /// <summary>
        /// Appends the collected rows to DataList in feed order. It does nothing when pStatus is
        /// false or the list is null, and it adds no duplicate check of its own because the callers
        /// already filter against DataList.
        /// </summary>
        private void CommonLate(bool pStatus, List<string> pAddData = null)
        {
            if (pStatus)
            {
                if(pAddData!=null) {
                    foreach (String addData in pAddData)
                    {
                        DataList.Add(addData);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for any non-empty issue string; the value itself is not checked.
        /// </summary>
        private bool CheckNewExpect(String pExpect)
        {
            return pExpect != "";
        }

        #endregion

        /// <summary>
        /// 开奖数据
        /// </summary>
        public class OpenDataClass
        { 
            public string Path = "";
            public string File = "";

            public int RefreshTime = 6000;
            /// <summary>
            /// Number of rows from the last fetch that were not already in DataList and were
            /// appended.
            /// </summary>
            public int GetNewData = 0;
            /// <summary>
            /// Number of rows read from the last fetch, whether new or already present.
            /// </summary>
            public int GetData = 0;
        }

    }
}
