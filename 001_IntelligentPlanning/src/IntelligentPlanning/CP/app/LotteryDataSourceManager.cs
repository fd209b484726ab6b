/*
 * Keeps the draw history for the lottery currently selected in CoreApp. LoadData fills a private
 * list, kept in term order, from that lottery's XML file. ImportData, NewData, EditData and the
 * DeleteData overloads change the list under a lock on the instance. Each successful change ends
 * in RaiseDataChanged, which rebuilds DataSource as fresh linked copies, rebuilds
 * LotteryOpenDatas, sets LatestDataTerm and fires DataSourceChanged through
 * CoreApp.Current.Invoke. SaveData and ExportData write DataSource, not the private list, and
 * imports and NewData cap the list at MaxDataCount by dropping the oldest terms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    //开奖数据
    public class LotteryDataSourceManager : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The main history, kept in ascending term order. DataSource is rebuilt from it as
        /// separate copies, so changes made to DataSource items never reach this list.
        /// </summary>
        private List<LotteryData> _innerDataSource;

        /// <summary>
        /// 最大开奖数据记录数
        /// </summary>
        public int MaxDataCount
        {
            get;
            private set;
        }

        /// <summary>
        /// 数据存储路径
        /// </summary>
        public string DataPath
        {
            get
            {
                // Recomputed on every read from the selected lottery's ID, e.g. an ID of abc maps
                // to <startup folder>\data\abc_data.xml. If the current lottery is switched before
                // SaveData runs, the data is written under the new ID.
                return System.Windows.Forms.Application.StartupPath + @"\data\" + CoreApp.Current.CurrentLotteryInfo.ID + "_data.xml";
            }
        }

        /// <summary>
        /// 最后一期开奖数据的期数
        /// </summary>
        public long LatestDataTerm
        {
            // Set by RaiseDataChanged to the term of the last item in the private list, or 0 when
            // the list is empty. Append mode in ImportData accepts only terms above it.
            get;
            private set;
        }

        /// <summary>
        /// 已开奖数据列表
        /// </summary>
        public List<OpenData> LotteryOpenDatas
        {
            get;
            set;
        }

        /// <summary>
        /// 数据源（按时间顺序，第一期->最后一期）
        /// </summary>
        public List<LotteryData> DataSource
        {
            // RaiseDataChanged replaces this as a whole list instead of editing it in place, so
            // code holding an older reference keeps seeing the old snapshot.
            get;
            set;
        }

        /// <summary>
        /// 数据更新出错
        /// </summary>
        public event EventHandler<CSEventArgs> DataUpdateError;

        /// <summary>
        /// 数据源变化时触发
        /// </summary>
        public event EventHandler<CSEventArgs> DataSourceChanged;

        #region 构造

        /// <summary>
        /// Here the cap only sets the initial capacity. It takes effect when ImportData and NewData
        /// trim the list.
        /// </summary>
        public LotteryDataSourceManager(int maxDataCount = 1000)
        {
            MaxDataCount = maxDataCount;

            _innerDataSource = new List<LotteryData>(MaxDataCount);
            DataSource = new List<LotteryData>();
            LotteryOpenDatas = new List<OpenData>();
        }
        #endregion

        #region 加载数据
        /// <summary>
        /// 根据当前选择的数据加载历史数据
        /// </summary>
        internal void LoadData()
        {
            //清空之前的数据
            _innerDataSource.Clear();
            // Reset before reading, so a missing or unreadable file leaves an empty history
            // instead of the previous lottery's data.
            LatestDataTerm = 0;

            string dataText = DataPath;

            //没有什么数据则清空后退出
            if (!System.IO.File.Exists(dataText))
            {
                // With the list empty, RaiseDataChanged clears DataSource and LotteryOpenDatas and
                // still notifies listeners.
                RaiseDataChanged();
                return;
            }

            XElement dataxml = FileSystem.ReadXElementWithSafe(dataText);

            // When the read returns null, nothing is loaded and the history stays empty, but
            // listeners are still notified below.
            if (dataxml != null)
                LoadXmlDataStream(dataxml);

            //数据更新之后
            RaiseDataChanged();
        }
        #endregion

        #region 保存数据

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            // The root element is named xml. LoadXmlDataStream reads only its row children and
            // does not check the root name.
            XElement xeDocument = new XElement("xml");

            if (xeDocument == null)
            {
                xeDocument = new XElement("ArrayOfRow");
            }

            // Width passed to ToSplitNumberString when writing each number, taken from the current
            // lottery.
            int numberLen = CoreApp.Current.CurrentLotteryInfo.NumberStringLen;

            //数据源是先出的期在前(第一期->最后一期)
            foreach (var lact in DataSource)
            {
                // Rows are written as row elements with expect, opencode and opentime attributes,
                // as LoadXmlDataStream reads them.
                XElement xeRow = new XElement("row",
                    new XAttribute("expect", lact.Term.ToString()),
                    new XAttribute("opencode", lact.Data.ToSplitNumberString(numberLen, ",")),
                     new XAttribute("opentime", lact.TermDate.ToString("yyyy-MM-dd HH:mm:ss")));
                xeDocument.Add(xeRow);
            }

            // Writes DataSource, the rebuilt copy, to the file of the currently selected lottery.
            FileSystem.SaveSafeFileForString(xeDocument.ToString(), DataPath);
        }
        #endregion

        #region 导入&导出
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="dataString"></param>
        /// <param name="dataSplitStrings1"></param>
        /// <param name="dataSplitStrings2"></param>
        /// <param name="append">导入的数据是否追加到末尾</param>
        public void ImportData(string dataString, string[] dataSplitStrings1, string[] dataSplitStrings2, bool append = true)
        {
            lock (this)
            {
                // Splitting on CR and LF separately with RemoveEmptyEntries turns both \r\n and \n
                // endings into one row each and skips blank lines.
                string[] rows = dataString.Split(new char[] { (char)13, (char)10 }, StringSplitOptions.RemoveEmptyEntries);
                LotteryData prevData = null;
                List<LotteryData> importData = new List<LotteryData>();

                foreach (var row in rows)
                {
                    string[] rowSplitStrs = row.Split(dataSplitStrings1, StringSplitOptions.RemoveEmptyEntries);
                    // Each row needs at least three fields after splitting by dataSplitStrings1:
                    // term, numbers and draw time. The numbers field is split again by
                    // dataSplitStrings2, and its count sets the size of the LotteryData.
                    string[] dataSplitStrings = rowSplitStrs[1].Split(dataSplitStrings2, StringSplitOptions.RemoveEmptyEntries);

                    LotteryData data = new LotteryData(dataSplitStrings.Length, prevData);
                    // An 11-character term drops its first two characters, e.g. 20150101001
                    // becomes 150101001. Any other length is parsed whole.
                    if (rowSplitStrs[0].Length == 11)
                        data.Term = Convert.ToInt64(rowSplitStrs[0].Substring(2, rowSplitStrs[0].Length - 2));
                    else
                        data.Term = Convert.ToInt64(rowSplitStrs[0]);

                    // A parse failure here or in any field throws before the stored list is
                    // touched, so a bad row leaves the whole history unchanged.
                    data.TermDate = Convert.ToDateTime(rowSplitStrs[2]);

                    for (int i = 0; i < data.Data.Length; i++)
                        data.Data[i].Value = Convert.ToSingle(dataSplitStrings[i]);

                    importData.Add(data);

                    prevData = data;
                }

                List<LotteryData> newSource;

                if (append)
                {
                    // Appending starts from a copy of the current list, so the stored list stays
                    // as it is until the final replace.
                    newSource = new List<LotteryData>(_innerDataSource);

                    bool findFirst = true;
                    LotteryData lastData = null;

                    if (newSource.Count != 0)
                        lastData = newSource[newSource.Count - 1];

                    foreach (var data in importData)
                    {
                        // A row is kept only when it is newer than LatestDataTerm. The check is
                        // against the stored history alone, not among the imported rows, so the
                        // import must already be in ascending order for the result to stay
                        // ordered.
                        if (data.Term > LatestDataTerm)
                        {
                            // Only the first kept row is relinked to the stored tail. Later kept
                            // rows keep the PrevData set while parsing, which points at the row
                            // parsed just before them.
                            if (findFirst)
                            {
                                data.PrevData = lastData;
                                findFirst = false;
                            }

                            newSource.Add(data);
                        }
                    }
                }
                else
                    newSource = importData;

                // Drops the oldest terms from the front until the cap holds, e.g. 995 stored plus
                // 10 new with a cap of 1000 removes the first 5.
                while (newSource.Count > MaxDataCount)
                    newSource.RemoveAt(0);

                // Cuts the link from the new first item to any dropped or older item.
                if (newSource.Count > 0)
                    newSource[0].PrevData = null;

                _innerDataSource.Clear();
                // Clear then AddRange keeps the same list instance instead of assigning newSource
                // to the field.
                _innerDataSource.AddRange(newSource);

                RaiseDataChanged();
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="dataString"></param>
        /// <param name="dataSplitString1"></param>
        /// <param name="dataSplitString2"></param>
        /// <param name="append">导入的数据是否追加到末尾</param>
        public void ImportData(string dataString, string dataSplitString1, string dataSplitString2, bool append = true)
        {
            lock (this)
            {
                string[] rows = dataString.Split(new char[] { (char)13, (char)10 }, StringSplitOptions.RemoveEmptyEntries);
                LotteryData prevData = null;
                List<LotteryData> importData = new List<LotteryData>();

                LotteryInfo li = CoreApp.Current.CurrentLotteryInfo;

                // Expected width of the numbers text: e.g. 5 numbers of 2 characters with
                // separator ',' give 5*2 + 4*1 = 14 characters.
                int length = li.NumberInfos.Count * li.NumberStringLen + (li.NumberInfos.Count - 1) * dataSplitString2.Length;
                string[] dataSplitStrings = new string[] { dataSplitString2 };

                foreach (var arow in rows)
                {
                    var row = arow.Trim();
                    // The term is the text before the first dataSplitString1, and exactly length
                    // characters after it are taken as the numbers. So dataSplitString1 must occur
                    // in every row, and each row must be at least that long.
                    int dataSplitIndex = row.IndexOf(dataSplitString1);
                    var dataString2 = row.Substring(dataSplitIndex + dataSplitString1.Length, length);
                    string[] dss;

                    // An empty dataSplitString2 means fixed-width numbers with no separator, e.g.
                    // 0102030405 with width 2 gives 01, 02, 03, 04, 05.
                    if (dataSplitString2 == "")
                    {
                        dss = new string[li.NumberInfos.Count];

                        var pos = 0;

                        // Every slot of dss takes the next NumberStringLen characters.
                        for (int i = 0; i < li.NumberInfos.Count; i++)
                        {
                            dss[i] = dataString2.Substring(pos, li.NumberStringLen);

                            pos += li.NumberStringLen;
                        }
                    }
                    else
                        dss = dataString2.Split(dataSplitStrings, StringSplitOptions.RemoveEmptyEntries);

                    LotteryData data = new LotteryData(dss.Length, prevData);
                    // Term goes through Int64, as in the other overload.
                    data.Term = Convert.ToInt64(row.Substring(0, dataSplitIndex));
                    // If the row ends right after the numbers, the draw time becomes DateTime.Now.
                    // Otherwise the time is read from the text after one more dataSplitString1
                    // that follows the numbers.
                    data.TermDate = row.Length <= dataSplitIndex + dataSplitString1.Length + length ? DateTime.Now : Convert.ToDateTime(row.Substring(dataSplitIndex + dataSplitString1.Length + dataSplitString1.Length + length));

                    for (int i = 0; i < data.Data.Length; i++)
                        data.Data[i].Value = Convert.ToSingle(dss[i]);

                    importData.Add(data);

                    prevData = data;
                }

                List<LotteryData> newSource;

                // The same append, trim and relink steps as in the other overload.
                if (append)
                {
                    newSource = new List<LotteryData>(_innerDataSource);

                    bool findFirst = true;
                    LotteryData lastData = null;

                    if (newSource.Count != 0)
                        lastData = newSource[newSource.Count - 1];

                    foreach (var data in importData)
                    {
                        if (data.Term > LatestDataTerm)
                        {
                            if (findFirst)
                            {
                                data.PrevData = lastData;
                                findFirst = false;
                            }

                            newSource.Add(data);
                        }
                    }
                }
                else
                    newSource = importData;

                while (newSource.Count > MaxDataCount)
                    newSource.RemoveAt(0);

                if (newSource.Count > 0)
                    newSource[0].PrevData = null;

                _innerDataSource.Clear();
                _innerDataSource.AddRange(newSource);

                RaiseDataChanged();
            }
        }

        /// <summary>
        /// 导出数据为字符串
        /// </summary>
        /// <returns></returns>
        public string ExportData(string dataSplitString1 = "\t", string dataSplitString2 = ",", bool containTime = true)
        {
            StringBuilder sb = new StringBuilder();

            int dataStringLen = CoreApp.Current.CurrentLotteryInfo.NumberStringLen;

            foreach (var lActData in DataSource)
            {
                // Each line is the term, dataSplitString1, the numbers joined by dataSplitString2,
                // dataSplitString1 again, then the time only when containTime is set, ended by
                // \r\n. The second separator is written even without the time.
                sb.Append(lActData.Term.ToString());
                sb.Append(dataSplitString1);
                sb.Append(lActData.Data.ToSplitNumberString(dataStringLen, dataSplitString2));
                sb.Append(dataSplitString1);
                if(containTime)
                    sb.Append(lActData.TermDate.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("\r\n");
            }

            return sb.ToString();
        }
        #endregion

        #region 新增数据

        /// <summary>
        /// 开奖数据新增
        /// </summary>
        /// <param name="newData">新的数据</param>
        /// <returns></returns>
        public ObjectResult NewData(LotteryData newData)
        {
            lock (this)
            {
                //返回值
                ObjectResult result = new ObjectResult(0, null, null);

                // A term that is already present is rejected with Result -1 before anything
                // changes.
                if (_innerDataSource.Find(x => x.Term == newData.Term) != null)
                {
                    result.Result = -1;
                    result.Remarks = "同一期数据不能重复添加！";
                    return result;
                }

                LotteryData prevData = null, nextData = null;

                //变量 期数由小到大 的数据链
                //插入合适的位置
                foreach (var ldata in _innerDataSource)
                {
                    // The walk assumes ascending order: prevData ends as the last smaller term and
                    // nextData as the first larger one.
                    if (ldata.Term > newData.Term)
                    {
                        nextData = ldata;
                        break;
                    }
                    else if (ldata.Term < newData.Term)
                        prevData = ldata;
                }

                if (prevData != null)
                    newData.PrevData = prevData;

                if (nextData != null)
                    newData.NextData = nextData;


                // E.g. stored terms 101 and 103 with a new 102 give prev 101 and next 103, so 102
                // is inserted at the index of 103. A new 104 has no next and is appended; a new
                // 100 has no prev and goes to index 0.
                if (nextData == null)
                    //没有比新数据期数大的数据，说明是最新发布的数据
                    _innerDataSource.Add(newData);
                else if (prevData == null)
                    //没有比新数据期数小的数据说明是第一个期数
                    _innerDataSource.Insert(0, newData);
                else
                    //表示可以按顺序插入
                    _innerDataSource.Insert(_innerDataSource.IndexOf(nextData), newData);

                // On a full list, the cap can remove the item just inserted when it is older than
                // every kept term.
                while (_innerDataSource.Count > MaxDataCount)
                    _innerDataSource.RemoveAt(0);

                if (_innerDataSource.Count > 0)
                    _innerDataSource[0].PrevData = null;

                //数据更新之后
                RaiseDataChanged();

                result.Result = 1;
                result.Remarks = "开奖数据新增成功。";
                return result;
            }
        }
        #endregion

        #region 修改数据

        /// <summary>
        /// 开奖数据修改
        /// </summary>
        /// <param name="newData">修改的数据</param>
        /// <returns></returns>
        public ObjectResult EditData(LotteryData newData)
        {
            lock (this)
            {
                //返回值
                ObjectResult result = new ObjectResult(0, null, null);

                //找到要修改的数据
                LotteryData updateData = _innerDataSource.Find(x => x.Term == newData.Term);

                // Lookup is by term alone, and only the number values are copied, so the stored
                // term date stays the same. newData must carry at least as many numbers as the
                // stored item.
                if (updateData == null)
                {
                    result.Result = -1;
                    result.Remarks = "要修改的开奖数据不存在！";
                    return result;
                }

                //开奖号码修改
                for (int i = 0; i < updateData.Data.Length; i++)
                    updateData.Data[i].Value = newData.Data[i].Value;

                //数据更新之后
                RaiseDataChanged();

                result.Result = 1;
                result.Remarks = "开奖数据修改成功。";
                return result;
            }
        }
        #endregion

        #region 删除数据

        /// <summary>
        /// 开奖数据删除
        /// </summary>
        /// <param name="term">要删除的期数</param>
        /// <returns></returns>
        public ObjectResult DeleteData(int term)
        {
            lock (this)
            {
                //返回值
                ObjectResult result = new ObjectResult(0, null, null);

                //找到要删除的数据
                LotteryData deleteData = _innerDataSource.Find(x => x.Term == term);

                if (deleteData == null)
                {
                    result.Result = -1;
                    result.Remarks = "要删除的开奖数据不存在！";
                    return result;
                }


                //数据链删除
                int dataIndex = _innerDataSource.IndexOf(deleteData);

                // Neighbours are found by their position in the ordered list before the removal.
                LotteryData prevData = null, nextData = null;

                if (dataIndex != 0)
                    prevData = _innerDataSource[dataIndex - 1];

                if (dataIndex != (_innerDataSource.Count - 1))
                    nextData = _innerDataSource[dataIndex + 1];

                if (prevData != null)
                    prevData.NextData = nextData;
                else if (nextData != null)
                    nextData.PrevData = prevData;

                //移除出数据列表
                _innerDataSource.Remove(deleteData);
                //数据更新之后
                RaiseDataChanged();

                result.Result = 1;
                result.Remarks = "开奖数据删除成功。";
                return result;
            }
        }

        /// <summary>
        /// 开奖数据批量删除
        /// </summary>
        /// <param name="terms">要删除的期数列表</param>
        /// <returns></returns>
        public ObjectResult DeleteData(List<int> terms)
        {
            lock (this)
            {
                // Terms that are not found are skipped silently, and the result is always success.
                // Listeners get one notification after all removals.
                foreach (var term in terms)
                {
                    //找到要删除的数据
                    LotteryData deleteData = _innerDataSource.Find(x => x.Term == term);

                    if (deleteData != null)
                    {
                        //数据链删除
                        int dataIndex = _innerDataSource.IndexOf(deleteData);

                        LotteryData prevData = null, nextData = null;

                        if (dataIndex != 0)
                            prevData = _innerDataSource[dataIndex - 1];

                        if (dataIndex != (_innerDataSource.Count - 1))
                            nextData = _innerDataSource[dataIndex + 1];

                        if (prevData != null)
                            prevData.NextData = nextData;
                        else if (nextData != null)
                            nextData.PrevData = prevData;

                        //移除出数据列表
                        _innerDataSource.Remove(deleteData);
                    }
                }

                ObjectResult result = new ObjectResult(0, null, null);

                //数据更新之后
                RaiseDataChanged();

                result.Result = 1;
                result.Remarks = "开奖数据删除成功。";
                return result;
            }
        }
        #endregion

        #region 断周期分析

        #region 返回小于当前期的最后一个期数
        /// <summary>
        /// 求最大记录数
        /// 返回 最大记录数 或 1    
        /// 如果没有数据或期数没在列表中，则返回 1
        /// </summary>
        /// <param name="startTerm">计算何开始</param>
        public int GetLastSubClycleIndex(long startTerm)
        {
            var list = DataSource.Select(x => x.Term).ToList();

            if (list.Count == 0)
                return 1;

            int index = list.IndexOf(startTerm);

            if (index == -1)
                return 1;

            // Counts from startTerm to the end, plus one: e.g. 10 terms with startTerm at index 7
            // return 10 - 7 + 1 = 4. It reads DataSource, not the private list.
            return list.Count - index + 1;
        }
        #endregion
        #endregion

        #region 数据初始化实现(老的使用xml的)

        private void LoadXmlDataStream(XElement dataxml)
        {
            LotteryData prevData = null;
            var itemList = new List<XElement>();

            // Only row children of the root are read, and each needs expect, opencode and opentime
            // attributes.
            foreach (var xeItem in dataxml.Elements("row"))
                itemList.Add(xeItem);
            // Ordering compares the expect text, not its numeric value. Terms of equal length sort
            // by number, but e.g. 100 sorts before 99.
            foreach (var xeItem in itemList.OrderBy(x => x.Attribute("expect").Value))
            {
                // Accepts both '|' and ',' as number separators in opencode.
                string cpData = xeItem.Attribute("opencode").Value.Replace('|', ',');

                string[] dataSplitStrings = cpData.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                // Each LotteryData is built with the previous row as its PrevData, so the loaded
                // rows form a chain in sorted order.
                LotteryData data = new LotteryData(dataSplitStrings.Length, prevData);
                data.Term = Convert.ToInt64(xeItem.Attribute("expect").Value);
                data.TermDate = Convert.ToDateTime(xeItem.Attribute("opentime").Value);

                for (int i = 0; i < data.Data.Length; i++)
                    data.Data[i].Value = Convert.ToSingle(dataSplitStrings[i]);

                _innerDataSource.Add(data);

                prevData = data;
            }
        }
        #endregion

        #region 数据更改有关
        /// <summary>
        /// 重新整合数据
        /// 建立 开奖数据统计 等 用于显示的数据
        /// </summary>
        private void RaiseDataChanged()
        {
            // Rebuilds from scratch on each call, creating new LotteryData objects so that
            // DataSource has its own chain, separate from the links in the private list.
            if (_innerDataSource.Count != 0)
            {
                LotteryData prevData = null;
                // The number count of the first item is used for every item, so all stored items
                // are expected to have that many numbers.
                int dataLen = _innerDataSource[0].Data.Length;
                List<LotteryData> dataSource = new List<LotteryData>(_innerDataSource.Count);

                foreach (var ld in _innerDataSource)
                {
                    var data = new LotteryData(dataLen, prevData);
                    data.Term = ld.Term;
                    data.TermDate = ld.TermDate;

                    for (int i = 0; i < dataLen; i++)
                        data.Data[i].Value = ld.Data[i].Value;

                    dataSource.Add(data);
                    prevData = data;
                }

                //添加一个虚拟的开奖数据.只做数据链掐头用
                new LotteryData(prevData.Data.Length, prevData)
                {
                    // Built after the last copy, with the term one step later taken from
                    // GetNextDataTerm. The object is not added to dataSource.
                    Term = Convert.ToInt64(CoreApp.Current.CurrentLotteryInfo.GetNextDataTerm(prevData.Term.ToString(), 1))
                };

                DataSource = dataSource;

                //开奖历史
                LotteryOpenDatas = new List<OpenData>();

                // prevData is now the last copy, so LatestDataTerm holds the newest term.
                LatestDataTerm = prevData.Term;

                // OpenData ids run from 1 in ascending term order.
                int id = 1;

                foreach (var data in dataSource)
                {
                    OpenData od = new OpenData();
                    od.Id = id;
                    od.IssueNo = data.Term.ToString();

                    var dss = data.DataString.Split(new[] { ' ' });
                    // The open number is the first five space-separated parts of DataString joined
                    // without spaces, so DataString must split into at least five parts or the
                    // indexing throws.
                    od.OpenNum = dss[0] + dss[1] + dss[2] + dss[3] + dss[4];
                    od.OpenTime = data.TermDate;

                    LotteryOpenDatas.Add(od);

                    id++;
                }
            }
            else
            {
                DataSource = new List<LotteryData>();
                LotteryOpenDatas = new List<OpenData>();
                LatestDataTerm = 0;
            }

            //更新UI
            CoreApp.Current.Invoke(new Action(delegate
            {
                // Raised in both branches, including when the history is empty, through
                // CoreApp.Current.Invoke.
                if (DataSourceChanged != null) DataSourceChanged(this, new CSEventArgs());
            }));
        }

        #endregion
    }
}
