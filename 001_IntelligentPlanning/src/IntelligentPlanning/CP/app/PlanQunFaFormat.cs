/*
 * Holds the user's settings for formatting and sending plan broadcasts, each one a property backed
 * by the current client's UserLotterySettings under a single node. Each getter reads its key on
 * first access, applies a default, and caches the result in a nullable field. Each setter updates
 * that cache and writes the value back as text, skipping the write when the cached value already
 * matches. The plan name map is kept twice, as the raw stored string and as a parsed dictionary:
 * the string setter parses before it accepts a value, and GetPlanMapNames parses on demand and
 * clears stored text that won't parse.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// Each instance keeps its own cache, so a value read once is not reread from settings even if
    /// another instance writes the same key later.
    /// </summary>
    public class PlanQunFaFormat
    {
        /// <summary>
        /// Every read and write in this class passes this node name, which groups all its keys
        /// together; changing it points every property at a different node, so values saved under
        /// the old name would no longer be found.
        /// </summary>
        private const string SETTING_NODE_NAME = "PlanQunFaFormat";

        #region - 计划群发基础配置 -

        /// <summary>
        /// 自动Q-Q发送
        /// </summary>
        private bool? _autoQQSend;
        /// <summary>
        /// The key string passed to the settings store must stay exactly as written here for
        /// previously saved values to be found, and this holds for every property below.
        /// </summary>
        public bool AutoQQSend
        {
            get
            {
                // A null field means "not loaded yet"; the default false is used only when the
                // store supplies nothing for the key.
                if (_autoQQSend == null)
                    _autoQQSend = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("AutoQQSend", false, SETTING_NODE_NAME);
                // The cast cannot fail here, because the branch above always fills the field
                // before it is read.
                return (bool)_autoQQSend;
            }
            set
            {
                // The write is skipped only when a value is cached and equal. On a fresh instance,
                // setting false finds GetValueOrDefault() == false but the field still null, so it
                // caches false and writes "False"; setting false a second time returns early and
                // writes nothing.
                if (_autoQQSend.GetValueOrDefault() == value && _autoQQSend != null)
                    return;
                _autoQQSend = value;
                // A bool is persisted through ToString, which gives "True" or "False"; the getter
                // reads it back through GetAttributeValue<bool>.
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("AutoQQSend", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 计划发布类型（当天,次日）
        /// </summary>
        private int? _planPublishType;
        public int PlanPublishType
        {
            get
            {
                if (_planPublishType == null)
                    _planPublishType = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<int>("PlanPublishType", 0, SETTING_NODE_NAME);
                return (int)_planPublishType;
            }
            set
            {
                // Same guard as AutoQQSend: it writes when nothing has been loaded yet, even if
                // the stored value is already equal.
                if (_planPublishType.GetValueOrDefault() == value && _planPublishType != null)
                    return;
                _planPublishType = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("PlanPublishType", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 计划昵称
        /// </summary>
        private string _planNick;
        public string PlanNick
        {
            get
            {
                if (_planNick == null)
                    _planNick = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("PlanNick", CoreApp.Current.AppBrand, SETTING_NODE_NAME);
                return _planNick;
            }
            set
            {
                // Strings compare by value. Assigning null sets the cache back to null, so the
                // next get goes to the settings store again instead of returning a cached value.
                if (_planNick == value)
                    return;
                _planNick = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("PlanNick", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 计划标题
        /// </summary>
        private string _topTitle;
        public string TopTitle
        {
            get
            {
                if (_topTitle == null)
                    _topTitle = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("TopTitle", CoreApp.Current.CurrentLotteryInfo.Name, SETTING_NODE_NAME);
                return _topTitle;
            }
            set
            {
                if (_topTitle == value)
                    return;
                _topTitle = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("TopTitle", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 尾部提示
        /// </summary>
        private string _bottomTip;
        public string BottomTip
        {
            get
            {
                if (_bottomTip == null)
                    _bottomTip = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("BottomTip", "善意提醒：小心参考，理性投资", SETTING_NODE_NAME);
                return _bottomTip;
            }
            set
            {
                if (_bottomTip == value)
                    return;
                _bottomTip = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("BottomTip", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 数据量
        /// </summary>
        private int? _dataCount;
        public int DataCount
        {
            get
            {
                if (_dataCount == null)
                    _dataCount = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<int>("DataCount", 10, SETTING_NODE_NAME);
                return (int)_dataCount;
            }
            set
            {
                if (_dataCount.GetValueOrDefault() == value && _dataCount != null)
                    return;
                _dataCount = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("DataCount", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 开头前取新开奖数据
        /// </summary>
        private bool? _takeNewLotteryDataForHead;
        public bool TakeNewLotteryDataForHead
        {
            get
            {
                if (_takeNewLotteryDataForHead == null)
                    _takeNewLotteryDataForHead = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("TakeNewLotteryDataForHead", false, SETTING_NODE_NAME);
                return (bool)_takeNewLotteryDataForHead;
            }
            set
            {
                if (_takeNewLotteryDataForHead.GetValueOrDefault() == value && _takeNewLotteryDataForHead != null)
                    return;
                _takeNewLotteryDataForHead = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("TakeNewLotteryDataForHead", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 发送后取新开奖数据
        /// </summary>
        private bool? _takeNewLotteryData;
        public bool TakeNewLotteryData
        {
            get
            {
                if (_takeNewLotteryData == null)
                    _takeNewLotteryData = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("TakeNewLotteryData", true, SETTING_NODE_NAME);
                return (bool)_takeNewLotteryData;
            }
            set
            {
                if (_takeNewLotteryData.GetValueOrDefault() == value && _takeNewLotteryData != null)
                    return;
                _takeNewLotteryData = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("TakeNewLotteryData", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 显示命中标志
        /// </summary>
        private bool? _showRightIndex;
        public bool ShowRightIndex
        {
            get
            {
                if (_showRightIndex == null)
                    _showRightIndex = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("ShowRightIndex", false, SETTING_NODE_NAME);
                return (bool)_showRightIndex;
            }
            set
            {
                if (_showRightIndex.GetValueOrDefault() == value && _showRightIndex != null)
                    return;
                _showRightIndex = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("ShowRightIndex", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 显示连续开奖
        /// </summary>
        private bool? _showClycleData;
        /// <summary>
        /// The key "ShowClycleData" is spelled exactly as the property name, and saved data depends
        /// on that spelling.
        /// </summary>
        public bool ShowClycleData
        {
            get
            {
                if (_showClycleData == null)
                    _showClycleData = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("ShowClycleData", false, SETTING_NODE_NAME);
                return (bool)_showClycleData;
            }
            set
            {
                if (_showClycleData.GetValueOrDefault() == value && _showClycleData != null)
                    return;
                _showClycleData = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("ShowClycleData", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 移除连挂数据
        /// </summary>
        private bool? _removeError;
        public bool RemoveError
        {
            get
            {
                if (_removeError == null)
                    _removeError = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("RemoveError", true, SETTING_NODE_NAME);
                return (bool)_removeError;
            }
            set
            {
                if (_removeError.GetValueOrDefault() == value && _removeError != null)
                    return;
                _removeError = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("RemoveError", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 完全移除连挂数据
        /// </summary>
        private bool? _removeAllError;
        public bool RemoveAllError
        {
            get
            {
                if (_removeAllError == null)
                    _removeAllError = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("RemoveAllError", false, SETTING_NODE_NAME);
                return (bool)_removeAllError;
            }
            set
            {
                if (_removeAllError.GetValueOrDefault() == value && _removeAllError != null)
                    return;
                _removeAllError = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("RemoveAllError", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 中提示
        /// </summary>
        private string _rightNick;
        public string RightNick
        {
            get
            {
                if (_rightNick == null)
                    _rightNick = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("RightNick", "中", SETTING_NODE_NAME);
                return _rightNick;
            }
            set
            {
                if (_rightNick == value)
                    return;
                _rightNick = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("RightNick", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 挂提示
        /// </summary>
        private string _errorNick;
        public string ErrorNick
        {
            get
            {
                if (_errorNick == null)
                    _errorNick = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("ErrorNick", "挂", SETTING_NODE_NAME);
                return _errorNick;
            }
            set
            {
                if (_errorNick == value)
                    return;
                _errorNick = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("ErrorNick", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 等开提示
        /// </summary>
        private string _waitNick;
        public string WaitNick
        {
            get
            {
                if (_waitNick == null)
                    _waitNick = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("WaitNick", "等开", SETTING_NODE_NAME);
                return _waitNick;
            }
            set
            {
                if (_waitNick == value)
                    return;
                _waitNick = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("WaitNick", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 分割符1:=
        /// </summary>
        private string _splitString1;
        public string SplitString1
        {
            get
            {
                if (_splitString1 == null)
                    _splitString1 = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("SplitString1", "=", SETTING_NODE_NAME);
                return _splitString1;
            }
            set
            {
                if (_splitString1 == value)
                    return;
                _splitString1 = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("SplitString1", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 分割符2:-
        /// </summary>
        private string _splitString2;
        public string SplitString2
        {
            get
            {
                if (_splitString2 == null)
                    _splitString2 = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("SplitString2", "-", SETTING_NODE_NAME);
                return _splitString2;
            }
            set
            {
                if (_splitString2 == value)
                    return;
                _splitString2 = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("SplitString2", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 发布延迟
        /// </summary>
        private int? _sendDelay;
        public int SendDelay
        {
            get
            {
                if (_sendDelay == null)
                    _sendDelay = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<int>("SendDelay", 100, SETTING_NODE_NAME);
                return (int)_sendDelay;
            }
            set
            {
                if (_sendDelay.GetValueOrDefault() == value && _sendDelay != null)
                    return;
                _sendDelay = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("SendDelay", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 首次发布延迟
        /// </summary>
        private int? _sendFirstDelay;
        public int SendFirstDelay
        {
            get
            {
                if (_sendFirstDelay == null)
                    _sendFirstDelay = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<int>("SendFirstDelay", 1, SETTING_NODE_NAME);
                return (int)_sendFirstDelay;
            }
            set
            {
                if (_sendFirstDelay.GetValueOrDefault() == value && _sendFirstDelay != null)
                    return;
                _sendFirstDelay = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("SendFirstDelay", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 图片发送
        /// </summary>
        private bool? _pictureSend;
        public bool PictureSend
        {
            get
            {
                if (_pictureSend == null)
                    _pictureSend = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("PictureSend", false, SETTING_NODE_NAME);
                return (bool)_pictureSend;
            }
            set
            {
                if (_pictureSend.GetValueOrDefault() == value && _pictureSend != null)
                    return;
                _pictureSend = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("PictureSend", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 图片宽度
        /// </summary>
        private int? _pictureWidth;
        public int PictureWidth
        {
            get
            {
                if (_pictureWidth == null)
                    _pictureWidth = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<int>("PictureWidth", 350, SETTING_NODE_NAME);
                return (int)_pictureWidth;
            }
            set
            {
                if (_pictureWidth.GetValueOrDefault() == value && _pictureWidth != null)
                    return;
                _pictureWidth = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("PictureWidth", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        private int? _fontSize;
        public int FontSize
        {
            get
            {
                if (_fontSize == null)
                    _fontSize = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<int>("FontSize", 9, SETTING_NODE_NAME);
                return (int)_fontSize;
            }
            set
            {
                if (_fontSize.GetValueOrDefault() == value && _fontSize != null)
                    return;
                _fontSize = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("FontSize", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        private string _fontColor;
        public string FontColor
        {
            get
            {
                if (_fontColor == null)
                    _fontColor = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("FontColor", "255,0,0", SETTING_NODE_NAME);
                return _fontColor;
            }
            set
            {
                if (_fontColor == value)
                    return;
                _fontColor = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("FontColor", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 自动网页发送
        /// </summary>
        private bool? _autoWebSend;
        public bool AutoWebSend
        {
            get
            {
                if (_autoWebSend == null)
                {
                    // The default depends on the client's ServiceState at the first read. It is
                    // true when the state is 4 or higher, otherwise false.
                    bool is_vip = false;
                    if (CoreApp.Current.CurrentClient.ServiceState >= 4) is_vip = true;
                    // The ServiceState-based value is only a fallback. A value the user has stored
                    // for the key always wins, and once cached it does not change if ServiceState
                    // changes later.
                    _autoWebSend = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("AutoWebSend", is_vip, SETTING_NODE_NAME);
                }
                return (bool)_autoWebSend;
            }
            set
            {
                if (_autoWebSend.GetValueOrDefault() == value && _autoWebSend != null)
                    return;
                _autoWebSend = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("AutoWebSend", value.ToString(), SETTING_NODE_NAME);
            }
        }

        private string _webSafeCode;

        /// <summary>
        /// 末尾附带连接网址
        /// </summary>
        private bool? _attachWebUrl;
        public bool AttachWebUrl
        {
            get
            {
                if (_attachWebUrl == null)
                    _attachWebUrl = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("AttachWebUrl", true, SETTING_NODE_NAME);
                return (bool)_attachWebUrl;
            }
            set
            {
                if (_attachWebUrl.GetValueOrDefault() == value && _attachWebUrl != null)
                    return;
                _attachWebUrl = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("AttachWebUrl", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 网页字体大小
        /// </summary>
        private int? _webFontSize;
        public int WebFontSize
        {
            get
            {
                if (_webFontSize == null)
                    _webFontSize = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<int>("WebFontSize", 16, SETTING_NODE_NAME);
                return (int)_webFontSize;
            }
            set
            {
                if (_webFontSize.GetValueOrDefault() == value && _webFontSize != null)
                    return;
                _webFontSize = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("WebFontSize", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 网页字体颜色
        /// </summary>
        private string _webFontColor;
        public string WebFontColor
        {
            get
            {
                if (_webFontColor == null)
                    _webFontColor = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("WebFontColor", "2,110,175", SETTING_NODE_NAME);
                return _webFontColor;
            }
            set
            {
                if (_webFontColor == value)
                    return;
                _webFontColor = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("WebFontColor", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 发送计划后自动导出计划
        /// </summary>
        private bool? _autoExportPlan;
        public bool AutoExportPlan
        {
            get
            {
                if (_autoExportPlan == null)
                    _autoExportPlan = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("AutoExportPlan", false, SETTING_NODE_NAME);
                return (bool)_autoExportPlan;
            }
            set
            {
                if (_autoExportPlan.GetValueOrDefault() == value && _autoExportPlan != null)
                    return;
                _autoExportPlan = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("AutoExportPlan", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 导出计划加上时间截
        /// </summary>
        private bool? _markTime;
        public bool MarkTime
        {
            get
            {
                if (_markTime == null)
                    _markTime = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<bool>("MarkTime", true, SETTING_NODE_NAME);
                return (bool)_markTime;
            }
            set
            {
                if (_markTime.GetValueOrDefault() == value && _markTime != null)
                    return;
                _markTime = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("MarkTime", value.ToString(), SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 计划导出目录
        /// </summary>
        private string _exportPlanPath;
        public string ExportPlanPath
        {
            get
            {
                if (_exportPlanPath == null)
                    _exportPlanPath = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("ExportPlanPath", "", SETTING_NODE_NAME);
                return _exportPlanPath;
            }
            set
            {
                if (_exportPlanPath == value)
                    return;
                _exportPlanPath = value;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("ExportPlanPath", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// 计划名称映射设置
        /// </summary>
        private string _planMapNamesData;
        public string PlanMapNamesData
        {
            get
            {
                if (_planMapNamesData == null)
                    _planMapNamesData = CoreApp.Current.CurrentClient.UserLotterySettings.GetAttributeValue<string>("PlanMapNamesData", "", SETTING_NODE_NAME);
                return _planMapNamesData;
            }
            set
            {
                // The comparison runs before parsing, so re-assigning the current text does no
                // work and writes nothing.
                if (_planMapNamesData == value)
                    return;
                // The text is parsed before anything changes. If parsing returns null, the setter
                // returns and leaves the cached string, the cached dictionary and the stored value
                // exactly as they were, with no error raised.
                var names = ResetPlanMapNames(value);
                if (names == null)
                    return;
                // The string and the dictionary are updated together, so after a successful set
                // GetPlanMapNames returns the map built from this exact text without parsing it
                // again.
                _planMapNamesData = value;
                _planMapNames = names;
                CoreApp.Current.CurrentClient.UserLotterySettings.SetAttributeValue("PlanMapNamesData", value, SETTING_NODE_NAME);
            }
        }

        /// <summary>
        /// Builds a name map from text made of entries split on one separator character, each entry
        /// split in turn on a second character into key and value. It returns an empty dictionary
        /// for null, empty or whitespace input, and null if any entry fails.
        /// </summary>
        private Dictionary<string, string> ResetPlanMapNames(string data)
        {
            var planMapNames = new Dictionary<string, string>();
            try
            {
                // Null and whitespace-only text skip the loop entirely, so the method returns the
                // empty dictionary instead of failing.
                if (!string.IsNullOrWhiteSpace(data))
                {
                    // Empty pieces between adjacent separators are dropped, so separators that are
                    // doubled or trailing add no entries.
                    foreach (var item in data.Split(new char[] { Convert.ToChar(59) }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Empty pieces are dropped here too. An entry with no second piece
                        // therefore makes the index below throw, while an entry with three or more
                        // pieces keeps only the first two.
                        var mapSets = item.Split(new char[] { Convert.ToChar(44) }, StringSplitOptions.RemoveEmptyEntries);
                        // Dictionary.Add throws when a key is repeated. So text that lists the
                        // same key twice is rejected as a whole, with no last-one-wins behaviour.
                        planMapNames.Add(mapSets[0], mapSets[1]);
                    }
                }
            }
            catch
            {
                // Any failure discards the partly filled map. Callers treat null as "unparseable"
                // and do not get a partial result.
                return null;
            }
            return planMapNames;
        }

        /// <summary>
        /// The parsed map. It is null until GetPlanMapNames or a successful PlanMapNamesData set
        /// fills it.
        /// </summary>
        private Dictionary<string, string> _planMapNames;
        /// <summary>
        /// Returns the cached dictionary itself rather than a copy, so changes a caller makes to it
        /// change the cached map but are not written back to settings.
        /// </summary>
        public Dictionary<string, string> GetPlanMapNames()
        {
            // Parsing happens only on the first call; later calls return the cached map until a
            // successful set of PlanMapNamesData replaces it.
            if (_planMapNames == null)
            {
                // Reading PlanMapNamesData here may load the raw text from settings first, through
                // that property's own lazy getter.
                var names = ResetPlanMapNames(PlanMapNamesData);
                // If the stored text won't parse, it is replaced with "". Because the cached text
                // differs from "", the setter runs: "" parses to an empty map, which is cached and
                // persisted. The stored bad text is overwritten and the method returns that empty
                // map.
                if (names == null)
                    PlanMapNamesData = "";
                else
                    _planMapNames = names;
            }
            // After either branch the field has been filled, so a caller gets a dictionary, empty
            // when there is no usable data.
            return _planMapNames;
        }

        #endregion
    }
}
