/*
 * Loads one lottery's settings from XML configuration nodes and holds the nested data types that
 * plans, templates, accounts and filter tables use. The constructor calls LoadLotteryConfig, which
 * reads the lottery's attributes and builds a table of draw windows from its first open time,
 * interval and draw count. GetNextTimeFromH5 fetches the next issue number and a countdown over
 * HTTP. It uses the host cached in AppInfo.H5ApiUrl, or races every host in AppInfo.H5ApiUrlPool
 * and caches the first one that answers. Plan works out its issue range through CountNextExecpt,
 * which reads AppInfo.Current.Lottery, so that must be set before any Plan is built.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Threading;
using System.Web.Script.Serialization;
using System.Net;
using System.Windows;


namespace IntelligentPlanning
{
    /// <summary>
    /// 配置方案
    /// </summary>
    public class ConfigurationStatus
    {
        //进度提示框
        public FrmProgress PregressHint;
        //主窗口下的进度提示框
        public FrmProgress MainPregressHint;

        //加解密
        public const string keyStr = "ZCB";

        /// <summary>
        /// Static, so shared by every instance; they start as null and must be filled elsewhere
        /// before they are read.
        /// </summary>
        public static Dictionary<SortType, string> SortTypeDic;
        public static Dictionary<SelectType, string> SelectTypeDic;

        //当前彩种配置
        public LotteryConfig Lottery;


        /// <summary>
        /// Loading happens right away, so a lottery name whose node is missing or is not an
        /// XmlElement fails here: the cast yields null and the attribute reads throw.
        /// </summary>
        public ConfigurationStatus(string pName)
        {
            this.LoadLotteryConfig(pName);
        }

        //获取下一期的期号与开始时间
        public IssueData CheckTimeInOpenTime()
        {
            // May return null when no host answers; on the cached-host path, network errors are
            // not caught and reach the caller.
            return GetNextTimeFromH5();
        }
        //开奖时间段
        public class IntervalTime
        {
            /// <summary>
            /// Both bounds are "HH:mm:ss" strings, as formatted by LoadLotteryConfig.
            /// </summary>
            public string beginOpenTime;
            public string endOpenTime;
            /// <summary>
            /// Starts false; nothing in this class sets it.
            /// </summary>
            public bool DownLoadOk = false;

            public IntervalTime(string pTime1, string pTime2)
            {
                this.beginOpenTime = pTime1;
                this.endOpenTime = pTime2;
            }
        }

        //判断当前时间是否在开奖时间段内
        public bool CheckTime()
        {
            //判断时间是否在开始与结束之间
            bool result = false;
            // ParseExact with only a time pattern gives today's date at that time, so the check
            // compares clock times within the current day.
            DateTime now = DateTime.Now;
            var XmlLotteryNode = this.Lottery.XmlLotteryNode as XmlElement;
            // A missing or malformed OpenTime or EndTime attribute throws FormatException here
            // instead of returning false.
            DateTime openTimeDt = DateTime.ParseExact(XmlLotteryNode.GetAttribute("OpenTime"), "HH:mm:ss", null);
            DateTime endTimeDt = DateTime.ParseExact(XmlLotteryNode.GetAttribute("EndTime"), "HH:mm:ss", null);
            // Both comparisons are strict, so exactly at either bound the result is false.
            // Example: OpenTime 09:00:00 and EndTime 23:00:00 at 12:00 gives true; at 09:00:00
            // sharp it gives false.
            if (now > openTimeDt && now < endTimeDt)
            {
                result = true;
            }
            return result;
        }


        //获取下一期的时间
        public class IssueData
        {
            /// <summary>
            /// Next issue number, copied as-is from the response's data.next_except.
            /// </summary>
            public string next_except {
                get;set;
            }

             
            /// <summary>
            /// Countdown to the next issue in "HH:mm:ss", built from the response's seconds value.
            /// </summary>
            public string formatted_next_time
            {
                get; set;
            }
        }

        /// <summary>
        /// Ties the winning host to its response body, so the caller can cache the host and parse
        /// the body without a second request.
        /// </summary>
        private class H5HostResult
        {
            public string Host { get; set; }
            public string Response { get; set; }
        }

        //同时请求所有线路，取最先返回的线路及其结果
        private H5HostResult GetFirstH5HostAndRes(string loty)
        {
            // These locals are captured by every worker closure below; locker makes sure only one
            // response is recorded.
            bool isCompleted = false;
            H5HostResult firstResponse = null;
            object locker = new object();
            // Counts requests still running; each worker decrements it once, so it reaches zero
            // only after every host has succeeded or failed.
            int pending = AppInfo.H5ApiUrlPool.Count;

            foreach (string url in AppInfo.H5ApiUrlPool)
            {
                // A separate copy for each iteration, so each closure keeps its own host.
                string hostUrl = url;
                // Each host is queried on a thread-pool worker so that one slow host does not hold
                // up the others.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    try
                    {
                        using (WebClient wc = new WebClient())
                        {
                            // Any failure, such as a timeout, DNS error or HTTP error status, goes
                            // to the empty catch, so that host just drops out of the race.
                            string response = wc.DownloadString(hostUrl + "/Count_down/index?loty=" + loty);
                            lock (locker)
                            {
                                // Only the first success is kept; later successes are read and
                                // thrown away.
                                if (!isCompleted)
                                {
                                    isCompleted = true;
                                    firstResponse = new H5HostResult { Host = hostUrl, Response = response };
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Runs on both success and failure, so the wait loop can end even when
                        // every host fails.
                        Interlocked.Decrement(ref pending);
                    }
                });
            }

            // Polls every 100 ms until a winner exists or no requests are left. With an empty
            // pool, pending starts at 0 and null comes back at once. Requests still running keep
            // going in the background after this returns.
            while (!isCompleted && pending > 0)
            {
                Thread.Sleep(100);
            }
            return firstResponse;
        }

        //从H5端拿到下一期开始时间
        public IssueData GetNextTimeFromH5()
        {
            // Maps JSON keys onto H5ApiResp and Data by property name.
            var serializer = new JavaScriptSerializer();


            string resultData = null;
            // Once a host is cached, only that host is asked; the race runs only while
            // AppInfo.H5ApiUrl is null or empty.
            if (!string.IsNullOrEmpty(AppInfo.H5ApiUrl))
            {
                using (WebClient wc = new WebClient())
                {
                    resultData = wc.DownloadString(AppInfo.H5ApiUrl + "/Count_down/index?loty=" + this.Lottery.TID);
                }
            }
            else
            {
                // Both branches query the same path, "/Count_down/index?loty=", with the lottery's
                // TID.
                var h5Res = GetFirstH5HostAndRes(this.Lottery.TID);
                if (h5Res == null)
                {
                    // Tells the user no route is available and returns null, so callers must
                    // handle a null IssueData.
                    MessageBox.Show("当前无可用线路, 请更换网络环境, 稍后再试.");
                    return null;
                }
                // Caches the winning host process-wide, so later calls to this method skip the
                // race.
                AppInfo.H5ApiUrl = h5Res.Host;
                resultData = h5Res.Response;
            }

            // If the body has no "data" object, apiResp.data is null and the next line throws.
            var apiResp = serializer.Deserialize<H5ApiResp>(resultData);

            // 将秒数转换为时间格式
            TimeSpan timeSpan = TimeSpan.FromSeconds(apiResp.data.next_time);

            // Only the hour, minute and second parts are used. Example: 3725 s gives "01:02:05";
            // 90000 s is 1 day 1 hour and shows as "01:00:00" because the day part is dropped.
            var formatted_time = string.Format("{0:D2}:{1:D2}:{2:D2}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);

            // The issue number passes through unchanged; only the countdown is reformatted.
            return new IssueData { next_except= apiResp.data.next_except, formatted_next_time= formatted_time };
        }

        /// <summary>
        /// 加载彩种配置文件
        /// </summary>
        public void LoadLotteryConfig(string pName)
        {
            // Replaces any earlier config object as a whole, so calling this again switches
            // lotteries instead of merging.
            this.Lottery = new LotteryConfig();
            this.Lottery.Name = pName;
            // The lottery's own node comes from its display name; the trend-chart and plan-list
            // nodes are fixed and shared by all lotteries.
            this.Lottery.XmlLotteryNode = CommFunc.getNode(this.Lottery.Name);
            this.Lottery.XmlTrendNodeForPK10 = CommFunc.getNode("走势图PK10");
            this.Lottery.XmlTrend1Node = CommFunc.getNode("走势图1");
            this.Lottery.XmlTrendNodeForPK6 = CommFunc.getNode("走势图PK6");
            this.Lottery.XmlPlanNode = CommFunc.getNode("计划列表");

            // Every attribute below is read from this element; if the cast yields null, the first
            // GetAttribute throws.
            var xe1 = this.Lottery.XmlLotteryNode as XmlElement;
            this.Lottery.ID = xe1.GetAttribute("ID");
            this.Lottery.TID = xe1.GetAttribute("TID");
            // Convert.ToInt32 throws on a missing or non-numeric attribute, so each of these four
            // values must be present in the XML.
            this.Lottery.OpenInterval = System.Convert.ToInt32(xe1.GetAttribute("OpenInterval"));
            this.Lottery.Expect = System.Convert.ToInt32(xe1.GetAttribute("Expect"));
            this.Lottery.Code = System.Convert.ToInt32(xe1.GetAttribute("Code"));
            this.Lottery.NumID = System.Convert.ToInt32(xe1.GetAttribute("NumID"));
            // Only the time of day matters; the date part is today and is never formatted below.
            DateTime OpenTimeDateTime = DateTime.ParseExact(xe1.GetAttribute("OpenTime"), "HH:mm:ss", null);

            this.Lottery.TimeList = new List<IntervalTime>();
            this.Lottery.TimeDir = new Dictionary<string, string>();


            // Running index that becomes the zero-padded key of TimeDir.
            int executeP = 0;
            if (Lottery.Expect > 1)
            {
                // The loop runs Expect − 1 times, so TimeList holds one window fewer than the draw
                // count. Example: OpenTime 09:00:00, OpenInterval 300, Expect 3 gives
                // 09:00:00–09:05:00 and 09:05:00–09:10:00, keyed "0000" and "0001".
                for (int i = 0; i < Lottery.Expect - 1; i++)
                {
                    // Because only "HH:mm:ss" is kept, times that run past midnight wrap round to
                    // 00:xx:xx with no date change.
                    IntervalTime l1 = new IntervalTime(OpenTimeDateTime.ToString("HH:mm:ss"), OpenTimeDateTime.AddSeconds(Lottery.OpenInterval).ToString("HH:mm:ss"));
                    Lottery.TimeList.Add(l1);
                    // Moves the start forward so each window begins where the one before ended.
                    OpenTimeDateTime = OpenTimeDateTime.AddSeconds(Lottery.OpenInterval);
                    int iDigits = 4;
                    // Keys are four digits, e.g. 7 becomes "0007"; only the window's start time is
                    // stored.
                    Lottery.TimeDir[executeP.ToString().PadLeft(iDigits, '0')] = l1.beginOpenTime;
                    executeP++;
                }
            }
            else
            {
                // With one draw or fewer, a single zero-length window at OpenTime is stored under
                // "0000".
                var t1 = OpenTimeDateTime.ToString("HH:mm:ss");
                IntervalTime l1 = new IntervalTime(t1, t1);
                Lottery.TimeList.Add(l1);
                int iDigits = 4;
                Lottery.TimeDir[executeP.ToString().PadLeft(iDigits, '0')] = t1;
            }

          

        }

        #region 生成文件
        /// <summary>
        /// One draw record, with issue number, drawn code and time all kept as strings.
        /// </summary>
        public class OpenData
        {
            public string Expect;
            public string Code;
            public string Time;
        }
        #endregion

        #region 模板返奖率文件
        /// <summary>
        /// One issue's return figure for a template, kept as strings together with its issue number
        /// and code.
        /// </summary>
        public class TemplateReturn
        {
            public string Expect;
            public string Code;
            public string Return;
        }
        #endregion


        #region 缩水表格数据
        /// <summary>
        /// 缩水表格数据
        /// </summary>
        public class ShrinkRow
        {
            /// <summary>
            /// Row of the filter ("缩水") table; Select marks whether the row is in use.
            /// </summary>
            public string Name;
            public bool Select;

            //模版
            //开启/关闭
            public int Template;
            //开启数/关闭数 
            public string TemplateCount;

            //期数
            public string Expect;
            //期数尾数
            public string ExpectCount;

            //公式
            //公式/和值
            public string Formula;
            //公式尾数
            public string FormulaCount;
            //地址/和值
            public CountType Type;

            //定位
            public bool Locate;

            //参数
            //尾差距
            public bool Parameter1;
            /// <summary>
            /// Each ParameterN flag pairs with its Count (and, for 2 and 3, Expect) fields, which
            /// give that option's settings.
            /// </summary>
            public string Parameter1Count;
            //遗漏
            public bool Parameter2;
            public int Parameter2Expect;
            public string Parameter2Count;
            //连选
            public bool Parameter3;
            public bool Parameter3A;
            public int Parameter3Expect;
            public string Parameter3Count;

            //保担
            public bool Keep;
        }


        #endregion

        #region 优选表格数据
        /// <summary>
        /// 优选表格数据
        /// </summary>
        public class ScenarionRow
        {
            /// <summary>
            /// Row of the ranking ("优选") table; Count, Location and the sort and select options
            /// together define how candidates are picked.
            /// </summary>
            public string Name;
            public bool Select;
            //注数
            public string Count;
            //定位
            public string Location;
            public string LocationCount;
            //排序
            public SortType SortOrder;
            //选
            public SelectType Type;
            /// <summary>
            /// Issue count used together with Type.
            /// </summary>
            public int TypeExpect;

            //参数
            //尾差距
            public string RefParameter1Count;
            //遗漏
            public bool RefParameter2;
            //连中副挂正
            public bool RefParameter3;
            //尾差距
            public bool Parameter1;
            /// <summary>
            /// Has the same layout as the matching Parameter fields of ShrinkRow.
            /// </summary>
            public string Parameter1Count;
            //遗漏
            public bool Parameter2;
            public int Parameter2Expect;
            public string Parameter2Count;
            //连选
            public bool Parameter3;
            public bool Parameter3A;
            public int Parameter3Expect;
            public string Parameter3Count;

            //保担
            public bool Keep;



        }
        #endregion

        #region 方案分享
        /// <summary>
        /// Sharing options for up to two scenarios, each with its own multiplier text; path starts
        /// empty.
        /// </summary>
        public class ShareConvert
        {
            public bool Scenarion1;
            public bool Scenarion2;
            public string Multiple1;
            public string Multiple2;
            public string path = "";
        }
        #endregion



        #region 计划类

        //计划类型
        public class CodeType
        {
            /// <summary>
            /// Running state for one plan type: its plans, history and running totals.
            /// </summary>
            public Plan PlanInfo;
            /// <summary>
            /// The initializer is overwritten by the constructor, which keeps the caller's
            /// dictionary object, so changes on either side are seen by both.
            /// </summary>
            public Dictionary<string, TypeIndex> TypeIndexDic = new Dictionary<string, TypeIndex>();
            public bool PlanRun = false;
            public string PlanString = "";
            /// <summary>
            /// Default refresh time shown before any refresh has happened.
            /// </summary>
            public string PlanRefresh = "00:00:00";
            public double PlanTotalGain = 0;
            public double PlanTotalOutput = 0;

            /// <summary>
            /// Separate lists for plans on screen, active plans and history text; nothing in this
            /// class keeps them in step.
            /// </summary>
            public List<TimesData> TimesList = new List<TimesData>();
            public List<Plan> PlanViewList = new List<Plan>();
            public List<Plan> PlanList = new List<Plan>();
            public List<Plan> HistoryPlanTextList = new List<Plan>();
            public int PlanWin = 0;
            /// <summary>
            /// Requires the index dictionary at construction; every other field starts empty or
            /// zero.
            /// </summary>
            public CodeType(Dictionary<string, TypeIndex> pTypeIndexDic)
            {
                this.TypeIndexDic = pTypeIndexDic;
            }

        }



        //单元计划金额统计数据
        public class PlanMoney
        {
            /// <summary>
            /// Per-issue money figures, kept as display strings.
            /// </summary>
            public string Expect;
            public string Money;
            public string TotalMoney;
            public string Gain;
            public string TotalGain;
            public string Rate;
        }

        //倍投类
        public class TimesData
        {
            /// <summary>
            /// One row of a multiplier schedule: the issue, its multiplier and the money figures
            /// that follow from it.
            /// </summary>
            public int Expect;
            public int Times;
            public double Output;
            public double Input;
            public double Gain;
            public double GainRatio;
            public double TotalOutput = 0;
        }

        /// <summary>
        /// How a multiplier schedule is worked out; TimesCount.Type holds the choice.
        /// </summary>
        public enum TimesType { GainRatio, GainFix, Sum, Free }
        /// <summary>
        /// Inputs for building a multiplier schedule; which fields matter depends on Type
        /// (GainRatio, GainFix or the SumBegin/SumStep pair).
        /// </summary>
        public class TimesCount
        {
            public int Cycle;
            public int Number;
            public double Money;
            public double Mode;
            public double GainRatio;
            public double GainFix;
            public double SumBegin;
            public double SumStep;
            public TimesType Type;
            public string TypeString;
            //倍投总金额
            public double TotalOutput = 0;
            /// <summary>
            /// The schedule's multipliers, one per issue of the cycle.
            /// </summary>
            public List<int> times = new List<int>();
        }

        //组合
        public enum CombinaType { ZX3, PX3, ZX2, PX2 }

        //号码类型
        public class TypeIndex
        {
            public string Name;
            public List<int> IndexList;

            /// <summary>
            /// pIndex is a comma-separated list that CommFunc.SplitInt turns into the index list.
            /// </summary>
            public TypeIndex(string pName, string pIndex)
            {
                this.Name = pName;
                this.IndexList = CommFunc.SplitInt(pIndex, ",");
            }
        }

        //号码冷热类型
        public enum LotteryCodeColdHot { Cold, Hot }


        //计划类
        public class Plan
        {
            /// <summary>
            /// Display and accounting data for one plan; the fields filled depend on which
            /// constructor was used.
            /// </summary>
            public string ID;
            public string InfoID;
            public DateTime UploadTime;
            public string Lottery;
            public string Play;
            public string Index;
            public string BeginExpect;
            public string EndExpect;
            public string Times;
            public int Number;
            public int Cycle;
            public double Money;
            public double Output;
            public double Gain;
            public double Mode;
            public string State;
            public string Value;
            public int Share;
            public string PrizePostion;
            public double ViewGain;
            public string TimesType;
            //中奖注数
            public int IndexWin;
            //投注方案
            public Template TemplateInfo;
            //当前第几期
            public int CurrentCycle;
            public string ViewState;

            /// <summary>
            /// Example: CurrentCycle 2 gives "待开奖(2)".
            /// </summary>
            public string WaitLottery { get { return string.Format("待开奖({0})", this.CurrentCycle); } }
            /// <summary>
            /// Any win count above zero gives the won label, otherwise the lost label, each with
            /// the current cycle.
            /// </summary>
            public string AlreadLottery { get { if (IndexWin > 0) { return string.Format("已中奖({0})", this.CurrentCycle); } else { return string.Format("未中奖({0})", this.CurrentCycle); } } }
            /// <summary>
            /// Matches on a substring of State, so it works with labels that carry a cycle suffix
            /// such as "已中奖(3)"; a null State throws.
            /// </summary>
            public bool CheckPlanIsWIn()
            {
                return State.Contains("已中奖");
            }
            public bool CheckPlanIsWait()
            {
                return State.Contains("待开奖");
            }
            /// <summary>
            /// Times is stored as "multipliers-type", so the part before the first '-' is the
            /// multiplier list, e.g. "1,2,4-Free" gives "1,2,4".
            /// </summary>
            public string ViweTimes { get { return Times.Split('-')[0]; } }
            //总金额
            public double TotalMoney { get { return (Money * Number * IndexList.Count) * TimesList[CurrentCycle - 1]; } }
            //总收益
            public double TotalMode { get { return (Mode * IndexWin) * TimesList[CurrentCycle - 1]; } }
            /// <summary>
            /// Shows the last three characters of the begin and end issues, or two when the current
            /// lottery's ID equals the name SD11X5. Example: "240101001" to "240101005" gives
            /// "001-005期". The comparison uses the enum's name, so renaming that member changes
            /// this result.
            /// </summary>
            public string ViewExpect { get { int length = 3; if (AppInfo.Current.Lottery.ID == LotteryType.SD11X5.ToString()) { length = 2; }; return string.Format("{0}-{1}期", Strings.Right(this.BeginExpect, length), Strings.Right(this.EndExpect, length)); } }
            /// <summary>
            /// Wraps 混选 or 直选 in 【】, chosen by CommFunc.CheckPlayIsMass.
            /// </summary>
            public string ViewPlay { get { string hong = ""; if (CommFunc.CheckPlayIsMass(this.Play)) hong = "混选"; else hong = "直选"; hong = string.Format("【{0}】", hong); return hong; } }

            /// <summary>
            /// Bet-count and display fields below depend on these lists; the string-based
            /// constructor leaves all three empty.
            /// </summary>
            public List<List<int>> IndexList = new List<List<int>>();
            public List<string> NumberList = new List<string>();
            public List<int> TimesList = new List<int>();

            /// <summary>
            /// Builds a new plan that starts at cycle 1, waiting for its draw, with a fresh InfoID;
            /// its issue range begins with the issue after pExpect.
            /// </summary>
            public Plan(string pID, string pLottery, string pPlay, string pIndex, List<List<int>> pIndexList, string pExpect, List<int> pTimesList, string pTimeType, List<string> pNumberList, int pCycle, double pMoney, double pMode, Template pTemplateInfo, LotteryClass pLotteryClass, int share)
            {
                this.ID = pID;
                this.InfoID = Guid.NewGuid().ToString("D");
                this.UploadTime = DateAndTime.Now;
                this.Lottery = pLottery;
                this.Play = pPlay;
                this.Index = pIndex;
                this.IndexList = pIndexList;
                this.TimesList = pTimesList;
                // Multipliers joined by commas, then '-' and the type, e.g. [1,2,4] and "Free"
                // give "1,2,4-Free"; ViweTimes splits this apart again.
                this.Times = CommFunc.Join(pTimesList, ",") + "-" + pTimeType;
                this.TimesType = pTimeType;
                this.NumberList = pNumberList;
                this.Cycle = pCycle;
                this.Money = pMoney;
                this.Mode = pMode;
                this.TemplateInfo = pTemplateInfo;
                this.CurrentCycle = 1;
                this.Gain = 0;
                this.State = "待开奖(1)";
                this.Share = share;
                // For 定位胆, the bet count comes from the first number entry, so NumberList must not
                // be empty. PK10/PK6 entries count space-separated tokens ("01 05 09" gives 3);
                // other lotteries count characters after removing '*' ("12***" gives 2).
                if (this.Play == "定位胆")
                {
                    //True表示是北京赛车，False是其它彩种
                    if (pLotteryClass == LotteryClass.GPPK10 || pLotteryClass == LotteryClass.GPPK6)
                    {
                        this.Number = NumberList[0].Trim().Split(' ').Length;
                    }
                    else
                    {
                        this.Number = NumberList[0].Replace("*", "").Trim().Length;
                    }
                }
                else
                {
                    // For every other play, each entry of NumberList counts as one bet.
                    this.Number = NumberList.Count;
                }

                //时时彩、11选5和扑克彩的特殊性
                if (pLotteryClass == LotteryClass.GPSSC)
                {
                    if (this.Play.IndexOf("五星") > -1)
                    {
                        // Five-star plays use string.Join; other SSC plays go through
                        // CommFunc.Join, both with a space separator.
                        this.Value = string.Join(" ", NumberList.ToArray());
                    }
                    else
                    {
                        this.Value = CommFunc.Join(NumberList, " ");
                    }
                }
                else if (pLotteryClass == LotteryClass.GP11X5 || pLotteryClass == LotteryClass.GPPK10 || pLotteryClass == LotteryClass.GPPK6)
                {
                    // 11X5 and PK lotteries separate entries with '|'.
                    this.Value = CommFunc.Join(NumberList, "|");
                }

                //期数
                List<string> ekl = new List<string>();
                // Moves forward Cycle times from pExpect, so the range starts one issue after it.
                // Example: Cycle 3 from "240101010" gives 011, 012, 013. Cycle must be at least 1,
                // or ekl[0] throws.
                for (int i = 0; i < this.Cycle; i++)
                {
                    pExpect = CountNextExecpt(pExpect);
                    ekl.Add(pExpect);
                }
                this.BeginExpect = ekl[0];
                this.EndExpect = ekl[ekl.Count - 1];
            }

           

            /// <summary>
            /// Rebuilds a plan from stored strings; the numeric fields are parsed with Convert and
            /// throw on bad text. TemplateInfo stays null and the lists stay empty, so TotalMoney
            /// and TotalMode cannot be used on such plans.
            /// </summary>
            public Plan(string pID, string pLottery, string pPlay, string pIndex, string pBeginExpect, string pEndExpect, string pTimes, string pNumber, string pCycle, string pCurrentCycle, string pOutput, string pGain, string pMode, string pState, string pValue, string iID, string PPrizePostion)
            {
                this.ID = pID;
                this.UploadTime = DateAndTime.Now;
                this.Lottery = pLottery;
                this.Play = pPlay;
                this.Index = pIndex;
                this.BeginExpect = pBeginExpect;
                this.EndExpect = pEndExpect;
                this.Times = pTimes;
                this.Number = Convert.ToInt32(pNumber);
                this.Cycle = Convert.ToInt32(pCycle);
                this.CurrentCycle = Convert.ToInt32(pCurrentCycle);
                this.Output = Convert.ToDouble(pOutput);
                this.Gain = Convert.ToDouble(pGain);
                this.Mode = Convert.ToDouble(pMode);
                this.State = pState;
                this.Value = pValue;
                this.InfoID = iID;
                this.PrizePostion = PPrizePostion;

            }
            /// <summary>
            /// 根据期数生成下一期
            /// </summary>
            /// <param name="pExpect">上一期</param>
            /// <returns></returns>
            public string CountNextExecpt(string pExpect)
            {
                // The format is chosen by the name of AppInfo.Current.Lottery, not by this plan's
                // Lottery field.
                string exPect = "";
                if ("北京时时彩" == AppInfo.Current.Lottery.Name)
                {
                    // Issue numbers here are plain sequence numbers, so adding one is enough; long
                    // parsing allows long digit strings.
                    long iExpect = Convert.ToInt64(pExpect);
                    exPect = (iExpect + 1).ToString();
                }
                else if ("韩国1.5分彩" == AppInfo.Current.Lottery.Name)
                {
                    // The date issue format here may contain a dash; it is removed first, so the
                    // result comes back without one.
                    pExpect = pExpect.Replace("-", "");
                    // The first six digits are read as yyMMdd in the 2000s; the digits after them
                    // are the day's sequence number.
                    DateTime t = new DateTime(Convert.ToInt32("20" + pExpect.Substring(0, 2)), Convert.ToInt32(pExpect.Substring(2, 2)), Convert.ToInt32(pExpect.Substring(4, 2)));
                    int length = pExpect.Length - 6;
                    int currentExpect = Convert.ToInt32(pExpect.Substring(6, length));
                    int tempExpect = currentExpect + 1;
                    // After the day's last draw (Expect), the date moves forward a day and the
                    // sequence restarts at 1. Example: Expect 880, "240101-880" gives "240102001".
                    if (tempExpect == AppInfo.Current.Lottery.Expect + 1)
                    {
                        t = t.AddDays(1);
                        tempExpect = 1;
                    }

                    // The sequence is padded back to its original width, so the result is as long
                    // as the dash-free input.
                    exPect = t.ToString("yyMMdd") + tempExpect.ToString().PadLeft(length, '0');

                }
                else if (AppInfo.Current.Lottery.Name.Contains("PK") || AppInfo.Current.Lottery.Name.Contains("幸运") ||
                        AppInfo.Current.Lottery.Name == "极速飞艇" || AppInfo.Current.Lottery.Name == "极速赛车" ||
                        AppInfo.Current.Lottery.Name == "台湾5分彩" || AppInfo.Current.Lottery.Name == "加拿大3.5分彩" ||
                        AppInfo.Current.Lottery.Name == "加拿大西部5分彩" || AppInfo.Current.Lottery.Name == "美国4分彩" ||
                        AppInfo.Current.Lottery.Name == "希腊5分彩"|| AppInfo.Current.Lottery.Name == "密西根3.5分彩" ||
                        AppInfo.Current.Lottery.Name == "肯塔基4分彩" || AppInfo.Current.Lottery.Name == "美东2分彩" ||
                        AppInfo.Current.Lottery.Name == "马尔他5分彩" ||
                        AppInfo.Current.Lottery.Name == "奖牌动物运动会"|| AppInfo.Current.Lottery.Name == "奖杯动物运动会"||
                        AppInfo.Current.Lottery.Name == "波场分分彩")
                {

                    // Every lottery listed above numbers its issues as one continuous count, so
                    // the next issue is the number plus one.
                    long iExpect = Convert.ToInt64(pExpect);
                    exPect = (iExpect + 1).ToString();
                }
                else
                {
                    // Default date-plus-sequence format with no dash. Example: Expect 120,
                    // "240131120" gives "240201001", crossing into the next month through AddDays.
                    DateTime t = new DateTime(Convert.ToInt32("20" + pExpect.Substring(0, 2)), Convert.ToInt32(pExpect.Substring(2, 2)), Convert.ToInt32(pExpect.Substring(4, 2)));
                    int length = pExpect.Length - 6;
                    int currentExpect = Convert.ToInt32(pExpect.Substring(6, length));
                    int tempExpect = currentExpect + 1;
                    if (tempExpect == AppInfo.Current.Lottery.Expect + 1)
                    {
                        t = t.AddDays(1);
                        tempExpect = 1;
                    }

                    exPect = t.ToString("yyMMdd") + tempExpect.ToString().PadLeft(length, '0');
                }
                return exPect;
            }
        }
        #endregion



        #region 方案类
        public class Template
        {
            /// <summary>
            /// Every new Template gets its own GUID, while the other fields start from fixed
            /// defaults.
            /// </summary>
            public string UUID = Guid.NewGuid().ToString("D");
            public string Name = "系统默认";
            public string Sign = "云图";
            public string Run = "进行中";
            public string Yes = "中";
            public string No = "挂";
            public string TempID = "0";
            public string Remark = "============================\r\n云图人工计划验证软件！\r\n永久免费！持续更新！\r\n下载地址：https://www.yuntu.example/\r\n============================";
            /// <summary>
            /// Display switches that decide which parts of a plan are shown.
            /// </summary>
            public bool IsPlanUp = true;
            public bool ViewMoney = true;
            public bool ViewYesRate = true;
            public bool ViewTimes = true;
            public bool ViewWinExpect = true;
            public bool ViewWinIndex = true;
        }
        //方案计划列表页码
        public class WebPagePlanInfo
        {
            /// <summary>
            /// Paging counters, all starting at zero.
            /// </summary>
            public int TotalCount = 0, CurrentPage = 0, AllPage = 0;
        }
        //方案
        public class WebPlanInfo
        {
            /// <summary>
            /// Filter values; zero and empty strings are the starting values.
            /// </summary>
            public int UserID = 0;
            public string NickName = "";
            public string PlayName = "";
            public int State = 0;
        }
        #endregion



        #region 账号类

        /// <summary>
        /// Login and template data of the current user.
        /// </summary>
        public class AccountData
        {
            public string ID;
            public string Name;
            public string Nick;
            public string PW;
            public string RND;
            public bool LoginStatus;
            public List<ConfigurationStatus.Template> TemplateList;

            /// <summary>
            /// A new account starts logged out with one default template.
            /// </summary>
            public AccountData()
            {
                this.LoadDefultData();
            }

            /// <summary>
            /// Can be called again to reset the account; it replaces TemplateList with a new list
            /// holding one fresh default Template.
            /// </summary>
            public void LoadDefultData()
            {
                this.LoginStatus = false;
                this.ID = "";
                this.PW = "";
                this.Name = "";
                this.RND = "";
                this.Nick = "";
                this.TemplateList = new List<Template>();
                this.TemplateList.Add(new Template());
            }
        }




        #endregion

        #region 彩种根节点
        /// <summary>
        /// Filled by LoadLotteryConfig; GetInterval, XmlShrinkNode, Shrink, XmlPlayNode and
        /// CodeList are not set there and stay at their defaults unless set elsewhere.
        /// </summary>
        public class LotteryConfig
        {
            public string Name;
            /// <summary>
            /// 彩种英文名
            /// </summary>
            public string ID;
            /// <summary>
            /// 彩种数字编号
            /// </summary>
            public string TID;
            /// <summary>
            /// 开奖间隔时间
            /// </summary>
            public int OpenInterval;
            /// <summary>
            /// 开奖延迟时间
            /// </summary>
            public int NumID;
            /// <summary>
            /// 期数
            /// </summary>
            public int Expect;
            /// <summary>
            /// 代码长度
            /// </summary>
            public int Code;
            /// <summary>
            /// 获取数据时间差
            /// </summary>
            public int GetInterval;
            //中奖参数配置
            public XmlNode XmlLotteryNode;
            /// <summary>
            /// Filter settings for this lottery; nothing in this class loads them.
            /// </summary>
            public XmlNode XmlShrinkNode;
            public ShrinkConfig Shrink;
            public XmlNode XmlPlayNode;
            public List<int> CodeList;
            //走势图
            public XmlNode XmlTrendNodeForPK10;
            public XmlNode XmlTrend1Node;
            public XmlNode XmlTrendNodeForPK6;
            //计划表
            public XmlNode XmlPlanNode;
            //开奖时间表
            public List<IntervalTime> TimeList;
            /// <summary>
            /// Maps four-digit draw indexes ("0000", "0001", …) to each draw window's start time.
            /// </summary>
            public Dictionary<string, string> TimeDir;
        }



        #endregion

        #region 缩水根节点
        /// <summary>
        /// 缩水根节点
        /// </summary>
        public class ShrinkConfig
        {
            /// <summary>
            /// Filter configuration; SelectKeyList starts empty and Keep starts true.
            /// </summary>
            public string Name;
            public string ID;
            public string HintKey;
            public string HintValue;
            public string DanMa;
            public List<ParamterClass> paramterList;
            public List<string> SelectKeyList = new List<string>();
            public bool Keep = true;
        }

        #endregion

        #region 缩水完整参数类
        /// <summary>
        /// 缩水完整参数类
        /// </summary>
        public class ParamterClass
        {
            /// <summary>
            /// One filter option: whether it is on, plus its key and value as strings, with the
            /// value starting at "0".
            /// </summary>
            public bool Check = false;
            public string Key = "";
            public string Value = "0";
        }

        #endregion

        #region 第三方H5接口
        /// <summary>
        /// Shape of the countdown endpoint's JSON; the property names must match the JSON keys for
        /// JavaScriptSerializer to fill them.
        /// </summary>
        public class H5ApiResp
        {
            public string code { get; set; }
            public string msg { get; set; }
            public Data data { get; set; }
        }

        public class Data
        {
            public string next_except { get; set; } // 下一期期号
            public int next_time { get; set; } // 下一期开始时间(当前期开奖剩余(下一期开始)时间，单位：秒)
        }
        #endregion

        #region 枚举
        //地址/和值
        public enum CountType { AddSub, And }

        //彩种大类
        public enum LotteryClass { GPSSC, GP11X5, GPPK10, GPHK6, GPPK6 }

        //彩种
        public enum LotteryType
        {
            /// <summary>
            /// Values run on from the explicit ones: TG30 = 10 leaves 9 unused, and HNFFC = 30,
            /// TXWFC = 38 and LFXYFT = 53 leave further gaps. Adding a member in the middle shifts
            /// every later value, and the member names themselves are compared as strings
            /// elsewhere.
            /// </summary>
            CQSSC,
            JXSSC,
            GD11X5,
            CQ11X5,
            SD11X5,
            TJSSC,
            XJSSC,
            KRSSC,
            BJSSC,
            TG30 = 10,
            XXLSSC,
            XJPSSC,
            JNDSSC,
            DJSSC,
            TGSSC,
            JDSSC,
            JSSSC,
            JSPK10,
            PK10,
            BLSFFC,
            JNDFFC,
            XDL15,
            XHG,
            XYFT,
            HN5FC,
            ALFFC,
            TXFFC,
            HNFFC = 30,
            VRJX,
            VR3F,
            VRSC,
            TJ360,
            XXYFT,
            AZXY10,
            TXWFC = 38,
            TXSFC,
            JSFT,
            JSSC,
            QQTXFFC,
            TWN5FC,
            LFXYFT = 53,
            TWPK10,
            CCQQFFC,
            YK2GGFFC,
            YTBFFC,
            VR5F,
            VRBJSC,
            TYO1D5FC,
            USE2FC,
            BABTC1FC,
            BABTC5FC,
            BAETH1FC,
            BAETH5FC,
            BABTC3FC,
            BAETH3FC,
            BCFFC,
            BCPK10,
            VNHN5FC,
            HK6,
            HKMK6,
            MAHK6,
            ANLSSC,
            ANL3FC,
            TRXBHFFC,
            TRXBH3FC,
            TRXBH5FC,
            ETHBHFFC,
            ETHBH3FC,
            ETHBH5FC,
            TONBHFFC,
            TONBH3FC,
            TONBH5FC,
            BSCBHFFC,
            BSCBH3FC,
            BSCBH5FC,
            TRONBHFFC,
            TRONBH3FC,
            TRONBH5FC,
            ETHBH1FPK10,
            ETHBH3FPK10,
            ETHBH5FPK10,
            BSCBH1FPK10,
            BSCBH3FPK10,
            BSCBH5FPK10,
            TRONBH1FPK10,
            TRONBH3FPK10,
            TRONBH5FPK10,
            MAHK62
        }

        //选
        public enum SelectType { None, ZhongLian, GuaLian }

        //排序
        public enum SortType { None, Ascending, Descending }
        #endregion
    }
}
