/*
 * Holds the application's shared settings as static members: constant text, service URLs, file and
 * registry path pieces, format strings, colors and screen labels, plus a few mutable statics such
 * as the data URLs, the sound and hint switches and the H5 URL pool. Nothing here runs logic
 * beyond field initializers. Other code reads these values, joins the path pieces by concatenation
 * and passes the format strings to string.Format. The mutable fields are plain public statics, so
 * every reader and writer in the process shares one copy.
 */
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace IntelligentPlanning
{
    /// <summary>
    /// Every member is static or const, so callers use AppInfo.Member directly and an instance adds
    /// nothing.
    /// </summary>
    class AppInfo
    {
        /// <summary>
        /// Public static field with no initializer, so it stays null until some code assigns it;
        /// readers must not assume it is set at startup.
        /// </summary>
        public static ConfigurationStatus Current;

        /// <summary>
        /// Being const, this value is copied into each compiled caller, so changing it needs those
        /// callers rebuilt; the static DataUrl below, by contrast, can be reassigned at run time.
        /// </summary>
        public const string     ServerUrl = "https://pc.planserver.example";
        /// <summary>
        /// Starts with a slash and has no host, so it fits after a base URL that lacks a trailing
        /// slash; appended to ServerUrl it gives that host's /API/ServiceCBX.asmx path, an ASP.NET
        /// web service endpoint.
        /// </summary>
        public const string     DataExt = "/API/ServiceCBX.asmx";
        public const int        cAppID = 0;
        public const string     cAppEnName = @"LotteryCBX";
        public const string     cAppCnName = "彩八仙人工计划验证软件";
        public const string     cAppCnName2 = "彩八仙人工计划验证软件V5.5.2.9 正式版";        
        public const string     cAppBackGround = "后台";
        public const string     cAppHint = "提示";
        public const string     cTempSign = "彩八仙";
        public const string     cTempName = "彩八仙人工计划验证软件";

        /// <summary>
        /// Like Current, this has no initializer and is null until assigned.
        /// </summary>
        public static XmlDocument XmlConfigurationStatus;

        /// <summary>
        /// These folder pieces start and end with a backslash, so each can follow a directory path
        /// that has no trailing backslash and be followed directly by a file or subfolder name.
        /// </summary>
        public const string cOpenCode = "\\OpenCode\\";
        public const string cLogo = "\\Logo\\";
        public const string cTemplate = "\\Template\\";
        public const string cShrink = "\\Shrink\\";
        public const string cScenarion = "\\Scenarion\\";
        /// <summary>
        /// No leading backslash, so it fits after a piece that already ends in one: cOpenCode +
        /// cSSC gives \OpenCode\SSC\.
        /// </summary>
        public const string cSSC = "SSC\\";
        public const string cCQSSC = "CQSSC\\";
        public const string cBetting = "\\Betting\\";

        public const string cNewCode = "NewCode";

        /// <summary>
        /// Starts empty; as a static list, entries added from anywhere stay for the life of the
        /// process.
        /// </summary>
        public static List<string> QQListReg = new List<string>();

        /// <summary>
        /// Mutable switches with defaults, unlike the const values, so code can flip them while the
        /// app runs.
        /// </summary>
        public static bool      PlayHint        = true;
        public static bool      PlaySound       = false;
        public static string    DataUrl         = "https://xj.planserver.example";
        /// <summary>
        /// Empty until assigned; the pool below holds three candidate base URLs.
        /// </summary>
        public static string    H5ApiUrl        = "";
        public static string    WebAPIUrl       = "https://api.webapi.example";
        public static List<string> H5ApiUrlPool = new List<string>{
                                                    "https://e.h5pool1.example",
                                                    "https://e.h5pool2.example",
                                                    "https://e.h5pool3.example",
                                                    };
        /// <summary>
        /// Counter that starts at zero; nothing in this class changes it.
        /// </summary>
        public static int       DataUrlTryNum   = 0;
        public static bool      DarkRed         = false;
        public static string    cAdUrl          = "";
        public static string    NotifyMsg       = "";

        public static string    cUserAgent2     = "Mozilla/5.0 (Windows NT 6.2; Win64; x64) ApleWbeKit/537.36 (KHTML, like Gecko) Chrome/32.0.1667.0 Safari/537.3";
        public static string    cUserAgent      = "Mozilla/4.0 ApleWbeKit/537.36 (compatible; MSIE 6.0; MS Web Services Client Protocol 2.0.50727.5485)";

        #region Color Value
        public static Color pressedColor            = Color.SteelBlue;
        /// <summary>
        /// Color.FromArgb with three arguments makes a fully opaque color (alpha 255).
        /// </summary>
        public static Color hotColor                = Color.FromArgb(194, 221, 253);
        public static Color selectionRowColor       = Color.FromArgb(222, 232, 252);

        public static Color whiteColor              = Color.White;
        public static Color blackColor              = Color.Black;
        public static Color grayColor               = Color.DimGray;

        public static Color blueBackColor           = Color.SteelBlue;
        public static Color darkGrayBackColor       = Color.DarkGray;
        public static Color redBackColor            = Color.IndianRed;
        public static Color greenBackColor          = Color.DarkGreen;
        public static Color turquoiseBackColor      = Color.DarkTurquoise;
        public static Color orangeBackColor         = Color.DarkOrange;

        public static Color redForeColor            = Color.DarkRed;
        public static Color blueForeColor           = Color.Blue;
        public static Color greenForeColor          = Color.DarkGreen;
        public static Color gainsboroColor          = Color.Gainsboro;
        #endregion

        /// <summary>
        /// Two placeholders: string.Format(cRegScenarionName, "SSC", 2) returns "SSC方案 2".
        /// </summary>
        public const string cRegScenarionName = "{0}方案 {1}";

        #region 彩种
        /// <summary>
        /// Display names; not every name has a matching ID below (FC3D, HK6 and PK6 have none), so
        /// code that maps between the two lists must cope with gaps.
        /// </summary>
        public const string cLotteryNameByFC3D      = "福彩3D";
        public const string cLotteryNameByKRSSC     = "韩国1.5分彩";
        public const string cLotteryNameByTG30      = "泰国30秒";
        public const string cLotteryNameByXXLSSC    = "新西兰45秒";
        public const string cLotteryNameByXJPSSC    = "新加坡2分彩";
        public const string cLotteryNameByDJSSC     = "东京1.5分彩";
        public const string cLotteryNameByTGSSC     = "泰国1.5分彩";
        public const string cLotteryNameByJDSSC     = "京都1.5分彩";
        public const string cLotteryNameByCQSSC     = "重庆时时彩";
        public const string cLotteryNameByJXSSC     = "江西时时彩";
        public const string cLotteryNameByTJSSC     = "天津时时彩";
        public const string cLotteryNameByXJSSC     = "新疆时时彩";
        public const string cLotteryNameByBJSSC     = "北京时时彩";
        public const string cLotteryNameByGD11X5    = "广东11选5";
        public const string cLotteryNameBySD11X5    = "山东11选5";
        public const string cLotteryNameByCQ11X5    = "重庆11选5";
        public const string cLotteryNameByJX11X5    = "江西11选5";
        public const string cLotteryNameBySH11X5    = "上海11选5";
        public const string cLotteryNameByAH11X5    = "安徽11选5";
        public const string cLotteryNameByPK10      = "PK10";
        public const string cLotteryNameByJSPK10    = "JSPK10";
        public const string cLotteryNameByJSSSC     = "极速时时彩";
        public const string cLotteryNameBySSC       = "时时彩";
        public const string cLotteryNameBy11X5      = "11选5";
        public const string cLotteryNameByHK6       = "六合彩";
        public const string cLotteryNameByPK6       = "运动会";

        /// <summary>
        /// Short ASCII keys; several of them, such as FCSSQ, JNDSSC, XHG, BLSFFC, XDL15 and JNDFFC,
        /// have no display-name constant above.
        /// </summary>
        public const string cLotteryIDByPK10        = "PK10";
        public const string cLotteryIDByKRSSC       = "KRSSC";
        public const string cLotteryIDByFCSSQ       = "FCSSQ";
        public const string cLotteryIDByCQSSC       = "CQSSC";
        public const string cLotteryIDByJXSSC       = "JXSSC";
        public const string cLotteryIDByTJSSC       = "TJSSC";
        public const string cLotteryIDByXJSSC       = "XJSSC";
        public const string cLotteryIDByBJSSC       = "BJSSC";
        public const string cLotteryIDByTG30        = "TG30";
        public const string cLotteryIDByXXLSSC      = "XXLSSC";
        public const string cLotteryIDByXJPSSC      = "XJPSSC";
        public const string cLotteryIDByJNDSSC      = "JNDSSC";
        public const string cLotteryIDByDJSSC       = "DJSSC";
        public const string cLotteryIDByTGSSC       = "TGSSC";
        public const string cLotteryIDByJDSSC       = "JDSSC";
        public const string cLotteryIDByJSSSC       = "JSSSC";
        public const string cLotteryIDByXHG         = "XHG";
        public const string cLotteryIDByBLSFFC      = "BLSFFC";
        public const string cLotteryIDByXDL15       = "XDL15";
        public const string cLotteryIDByJNDFFC      = "JNDFFC";
        public const string cLotteryIDByGD11X5      = "GD11X5";
        public const string cLotteryIDBySD11X5      = "SD11X5";
        public const string cLotteryIDByCQ11X5      = "CQ11X5";
        public const string cLotteryIDByJX11X5      = "JX11X5";
        public const string cLotteryIDBySH11X5      = "SH11X5";
        public const string cLotteryIDByAH11X5      = "AH11X5";
        public const string cLotteryIDByJSPK10      = "JSPK10";
        public const string cLotteryIDBySSC         = "SSC";
        public const string cLotteryIDBy11X5        = "11X5";
        #endregion

        public const string cPlay5 = "五星";
        public const string cPlay4 = "四星";
        public const string cPlay3 = "三星";
        public const string cPlay2 = "二星";       

        public const string cSelectPlan = "SelectPlan";
        /// <summary>
        /// {0} takes a prefix, so string.Format(cPlanExpect, "CQSSC") gives "CQSSCPlanExpect", one
        /// distinct key per prefix.
        /// </summary>
        public const string cPlanExpect = "{0}PlanExpect";
        public const string NextCode = "开奖号";
        public const string NextCount = "统计值";
        public const string cUrlPinbo = "拼搏在线";
        public const string cUrlCaiLeLe = "彩乐乐";
        public const string cUrlSSC = "时时彩官网";
        public const string cUrl500W = "500W彩票网";
        public const string cUrlLeCai = "乐彩网";
        public const string cAppSec = "<app-secret>";
        public const string cHintFileNoFind = "文件已经丢失";
        public const string Open = "打开";
        public const string Close = "关闭";
        /// <summary>
        /// The escaped quotes keep the placeholder inside quotation marks;
        /// string.Format(cHintOpenOrCloseTrend, Open) puts the Open text between them.
        /// </summary>
        public const string cHintOpenOrCloseTrend = "是否要\"{0}\"所有的走势?";

        /// <summary>
        /// Each of these hint formats takes one value in {0} and shows it inside square brackets.
        /// </summary>
        public const string cDataHint = "历史数据 [{0}]";
        public const string cNumHint = "组号结果 [{0}]";
        public const string cShrinkNumHint1 = "过滤前组号 [{0}]";
        public const string cShrinkNumHint2 = "过滤后组号 [{0}]";
        public const string cImportHint = "导入号码成功！共导入 {0} 注号码";
        public const string cCopyDataHint = "复制号码成功！共复制 {0} 注号码";
        public const string cCopyTrendHint = "复制走势成功！共复制 {0} 行走势";
        public const string cUserLoginHint = "请先登录后再使用该功能！";
        public const string cPlanTimesErrorHint = "该计划不适合投注，无法达到你设置的盈利，请更改一下参数！";

        public const string cNotFilter = "";
        public const string cFilterError = "筛选条件存在错误格式";
        public const string cSetPath = "请选择一个目录保存导出的文档";
        public const string cExportNum = "号码个数：";
        public const string cNoFindPath = "该目录无效或者已被删除";
        public const string cDeleteHint = "删除成功";
        /// <summary>
        /// cCurrentExpect takes two arguments and cNextExpect one; calling string.Format with fewer
        /// arguments than placeholders throws FormatException.
        /// </summary>
        public const string cCurrentExpect = "{0} 第 {1} 期";
        public const string cNextExpect = "距第 {0} 期开奖：";
        /// <summary>
        /// These file names begin with a backslash, so they are appended to a folder path that has
        /// no trailing backslash.
        /// </summary>
        public const string cLoadCombina = "\\LoadCombin.txt";
        public const string cLoadShrinkCombina1 = "\\LoadShrinkCombina1.txt";
        public const string cLoadShrinkCombina2 = "\\LoadShrinkCombina2.txt";
        public const string cLoadShrink = "\\LoadShrink.txt";
        /// <summary>
        /// {0} receives the elapsed seconds; the number's formatting is left to the caller, so a
        /// double 1.5 prints as 1.5.
        /// </summary>
        public const string cUseTime = "上次计算用时 {0} 秒";

        public const string cRefreshCombina = "生成组号";
        public const string cFilterCombina = "过滤组号";

        public const string cPlanPublic = "通用";
        public const string cPlanDX = "大小";
        public const string cPlanDS = "双单";
        /// <summary>
        /// Follows the file dialog Filter syntax: display text, a vertical bar, then the wildcard
        /// pattern.
        /// </summary>
        public const string cTxtSaveFileFiter = "文本文档(*.txt)|*.txt";
        public const string cUserLogin = "用户登录";
        public const string cQuitLogin = "退出登录";
        public const string cNotLogin = "未登录";
        public const string cLoginID = "用户：{0}";

        #region 注册表
        public const string cLoginStatusKey = "LoginStatus";
        public const string cLoginIDKey = "LoginID";
        /// <summary>
        /// Registry pieces end with a backslash so they chain: cRegAppRoot + cRegMainConfig gives
        /// software\LotteryCBX\MainConfig\, ready for a further subkey.
        /// </summary>
        public const string cRegAppRoot = @"software\LotteryCBX\";
        public const string cRegMainConfig = @"MainConfig\";
        public const string cRegLastOpenPath = @"LastOpenPath\";
        public const string cRegLotteryConfig = @"LotteryConfig\";
        public const string cRegControl = @"Control\";
        public const string cRegDialogConfigPath = @"DlgConfig\";
        public const string cRegScenarionList = @"\ScenarionList\";
        public const string cSlashSymbol = "\\";
        /// <summary>
        /// Run key path; programs listed under it are started at logon. The Wow6432Node form is the
        /// 32-bit registry view on 64-bit Windows.
        /// </summary>
        public const string cAutomaticStart = @"software\Microsoft\Windows\CurrentVersion\Run";
        public const string cAutomaticStart64 = @"software\Wow6432Node\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// These are value names rather than key paths, so they carry no backslash.
        /// </summary>
        public const string cRegTextKey = "Text";
        public const string cRegItemsKey = "Items";
        public const string cRegIndexKey = "Index";
        public const string cRegIndex1Key = "Index1";
        public const string cRegIndex2Key = "Index2";
        public const string cRegCheckedKey = "Checked";
        public const string cRegValueKey = "Value";
        public const string cRegFormWindowState = "FormWindowState";
        public const string cRegFormTopKey = "FormTop";
        public const string cRegFormLeftKey = "FormLeft";
        public const string cRegFormHeightKey = "FormHeight";
        public const string cRegFormWidthKey = "FormWidth";

        //DataGridViewControl
        public const string cRegFirstDisplayedScrollingRowIndexKey = "FirstDisplayedScrollingRowIndex";
        #endregion

        #region 默认值
        /// <summary>
        /// Defaults are kept as strings so they compare directly with text read from storage and
        /// must be parsed to their real type by the reader; cDefaultTrue and cDefaultFalse match
        /// what bool.ToString() returns.
        /// </summary>
        public const string cDefaultStr = @"";
        public const string cDefaultIndex = "0";
        public const string cDefaultDecimal = "0.0";
        public const string cDefaultInteger = "0";
        /// <summary>
        /// Month and day have no leading zeros, so DateTime.Parse accepts this text, but ParseExact
        /// with cTimeFormat does not, because MM and dd need two digits there.
        /// </summary>
        public const string cDefaultDateTime = "1900-1-1 00:00:00";
        public const string cDefaultTime = "00:00:00";
        public const string cDefaultFontSize = "9";
        public const string cDefaultTrue = "True";
        public const string cDefaultFalse = "False";
        #endregion

        /// <summary>
        /// These equal the names of the FormWindowState enum members, so a stored text can
        /// round-trip through Enum.Parse and ToString().
        /// </summary>
        public const string cFormNormal = "Normal";
        public const string cFormMaximized = "Maximized";
        public const string cFormMinimized = "Minimized";
        public const int  cDeathFormInfoInt = -1024;

        #region 要放在配置里面的常量
        public const int cDefaultExtendAddDays = 60;//购买后续天数
        public const int cDefaultRemindBefroreTrailEndDays = 15;//还有15天试用就到期提示
        public const int cDefaultRemindBefroreEndDays = 90;//还有90天到期提示            
        #endregion

        public const int cMaxConbina = 17721088;
        public const int eRed = 255;
        public const int eFontBule = -65536;
        public const int eBule = 16764057;
        public const int eGreen = 65280;
        public const int eYellow = 65535;
        /// <summary>
        /// HH is the 24-hour clock, so an afternoon time keeps its hour, e.g. 14:05:09 rather than
        /// 02:05:09.
        /// </summary>
        public const string cRefreshTimeFormat = "HH:mm:ss";
        public const string cOpenTimeFormat = "yyyy-MM-dd";
        public const string cCurrentData = "最新开奖：{0} 期   {1}";
        public const string cExpectRun = "进行中...";

        /// <summary>
        /// Windows line break; cWrap2 leaves one empty line between blocks of text.
        /// </summary>
        public const string cWrap = "\r\n";
        public const string cWrap2 = "\r\n\r\n";
        public const string cRunString = " 【计划中】";
        /// <summary>
        /// Custom numeric format with two fixed decimals: in a culture that uses a dot,
        /// 3.456.ToString(cTwoPoint) gives 3.46 and 2 gives 2.00.
        /// </summary>
        public const string cTwoPoint = "0.00";

        public const string Cancel = "取消";
        public const string cProgressHintTrend = "计算走势...";
        public const string cProgressHintRefreshing = "正在刷新...";
        public const string cProgressHintShrink = "正在过滤...";
        public const string cProgressHintOpening = "正在打开...";
        public const string cProgressHintClosing = "正在关闭...";
        public const string cProgressHintHide = "正在隐藏...";

        /// <summary>
        /// Status texts for the web connection; webClose uses the same text as Close above.
        /// </summary>
        public const string webUnknown              = "未知";
        public const string webConnection           = "连接中...";
        public const string webSuccess              = "加载成功";
        public const string webMix                  = "网络通畅";
        public const string webFailure              = "网络中断";
        public const string webClose                = "关闭";

        public const string cSaveScenarion          = "保存方案";
        public const string cScenarionName          = "请输入要保存为的方案名称：";
        public const string cHintHasScenarion       = "{0} 已存在。\r要替换它吗？";
        public const string cHintScenarionSaveSuc   = "{0} 保存成功";
        public const string cHintAgreeDeleteScenarion = "您确定要删除方案 '{0}' 吗？";

        /// <summary>
        /// Four-digit year and zero-padded fields, so texts in this format sort in time order when
        /// compared as plain strings.
        /// </summary>
        public const string cTimeFormat             = "yyyy-MM-dd HH:mm:ss";
        public const string cSaveTime               = "SaveTime";
        public const string cAllRows                = "AllRows";
        public const string cKeep                   = "Keep";

        //SaveCondition
        public const string cLoadShrinkZu3 = "\\LoadShrinkZu3.txt";
        public const string cLoadShrinkZu6 = "\\LoadShrinkZu6.txt";
        public const string cOutPut = "\\OutPut.txt";

        #region 时时彩的界面定制
        /// <summary>
        /// Screen labels; c11X5Type2 and c11X5Type3 repeat the texts of cSSCType3 and cSSCType4.
        /// </summary>
        public const string cSSCType1 = "直选号码验证";
        public const string cSSCType1_1 = "二星直选";
        public const string cSSCType1_2 = "三星直选";
        public const string cSSCType1_3 = "四星直选";
        public const string cSSCType2 = "混选号码验证";
        public const string cSSCType2_2 = "三星混选";
        public const string cSSCType3 = "计划模板设置";
        public const string cSSCType4 = "人工计划平台";

        public const string c11X5Type1 = "号码验证";
        public const string c11X5Type1_1 = "前三直选";
        public const string c11X5Type1_2 = "任选5";

        public const string c11X5Type2 = "计划模板设置";
        public const string c11X5Type3 = "人工计划平台";
        #endregion

        public const string cSqlTemplate = "Template";
        public const string cSqlPlan = "Plan";

        /// <summary>
        /// Empty public constructor; since all members are static or const, an instance holds no
        /// state of its own.
        /// </summary>
        public AppInfo() { }

    }
}
