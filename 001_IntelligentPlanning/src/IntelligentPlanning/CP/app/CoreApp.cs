/*
 * Defines the application base that the rest of the program reaches through the static Current.
 * The constructor reads required elements from the subclass's AppConfig, builds the soft-level
 * table and the lottery list, and sets ConfigRootPath; only after that can AppSettings open
 * Settings.xml under that path. ServiceUrl, ServiceIP, EnableSoundTip and CurrentLotteryInfo load
 * lazily from those settings and write back when changed. Login and Logoff hold the single
 * CurrentClient, rebuild AppFullName and hand off to subclass hooks, while RaiseBeginBusy and
 * RaiseEndBusy toggle IsBusy and notify listeners. The generic subclass adds typed accessors and
 * extension properties built after the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 定义基础用户界面应用程序类型。
    /// </summary>
    public abstract class CoreApp
    {
        /// <summary>
        /// 忙状态开始时发生。
        /// </summary>
        public event EventHandler<CSEventArgs> BeginBusy;
        /// <summary>
        /// 忙状态结束时发生。
        /// </summary>
        public event EventHandler<CSEventArgs> EndBusy;
        /// <summary>
        /// 当前彩种信息改变时发生。
        /// </summary>
        public event EventHandler<CSValueChangedEventArgs> CurrentLotteryInfoChanged;

        /// <summary>
        /// 当前应用程序。
        /// </summary>
        public static CoreApp Current { get; set; }

        /// <summary>
        /// 获取应用程序运行时配置。
        /// </summary>
        public abstract XElement AppConfig { get; }

        /// <summary>
        /// 获取应用程序名称。
        /// </summary>
        public string AppName { get; private set; }

        /// <summary>
        /// 获取应用程序全名称。
        /// </summary>
        public string AppFullName { get; protected set; }

        /// <summary>
        /// Cached after the first read: null means not yet loaded, and an absent setting loads as
        /// an empty string.
        /// </summary>
        private string _serviceUrl;
        /// <summary>
        /// 获取或设置服务器地址。
        /// </summary>
        public string ServiceUrl
        {
            get 
            {
                // Reading needs AppSettings, which stays null until the constructor has set
                // ConfigRootPath.
                if (_serviceUrl == null)
                {
                    _serviceUrl = AppSettings.GetAttributeValue<string>("ServiceUrl", "");
                }
                return _serviceUrl;
            }
            set
            {
                // An unchanged value skips the settings write.
                if (_serviceUrl == value)
                    return;

                _serviceUrl = value;
                AppSettings.SetAttributeValue("ServiceUrl", value);
            }
        }

        private string _serviceIP;
        /// <summary>
        /// 获取或设置服务器地址对应的ip。
        /// </summary>
        public string ServiceIP
        {
            get
            {
                if (_serviceIP == null)
                {

                    // Loaded, cached and persisted the same way as ServiceUrl, under the ServiceIP
                    // attribute.
                    _serviceIP = AppSettings.GetAttributeValue<string>("ServiceIP", "");
                }
                return _serviceIP;
            }
            set
            {
                if (_serviceIP == value)
                    return;
                _serviceIP = value;
                AppSettings.SetAttributeValue("ServiceIP", value);
            }
        }

        /// <summary>
        /// 获取或设置服务实际使用的地址。
        /// </summary>
        public string ActualServiceUrl { get; set; }
        /// <summary>
        /// 获取应用程序内部名称。
        /// </summary>
        public string AppInnerName { get; private set; }

        public string AppBrand { get; private set; }

        /// <summary>
        /// 获取公司名称。
        /// </summary>
        public string CompanyName { get; private set; }

        /// <summary>
        /// 获取当前版本。
        /// </summary>
        public Version AppVersion { get; private set; }

        /// <summary>
        /// 获取更新日期。
        /// </summary>
        public DateTime AppUpdateDate { get; private set; }

        public string UpdateUrl { get; private set; }

        /// <summary>
        /// 获取公司站点地址。
        /// </summary>
        public string CompanyUrl { get; private set; }

        /// <summary>
        /// 获取产品站点地址。
        /// </summary>
        public string ProductUrl { get; private set; }

        /// <summary>
        /// 获取接口地址
        /// </summary>
        public string ApiUrl { get; private set; }
        public string RegisterUrl { get; private set; }
        public string ResetPwdUrl { get; private set; }
        public string ChangePwdUrl { get; private set; }
        public string BuyUrl { get; private set; }

        /// <summary>
        /// 获取联系我们站点地址。
        /// </summary>
        public string ContactUrl { get; private set; }

        public string ContactQQ { get; set; }

        public string ContactQQUrl { get; set; }

        /// <summary>
        /// 获取软件下载地址。
        /// </summary>
        public string SoftListUrl { get; private set; }

        /// <summary>
        /// 获取软件下载名称。
        /// </summary>
        public string SoftListName { get; private set; }


        /// <summary>
        /// 获取或设置资讯地址。
        /// </summary>
        public string NewsUrl { get; set; }
        /// <summary>
        /// 获取或设置资讯高度。
        /// </summary>
        public double NewsHeight { get; set; }
        /// <summary>
        /// 获取或设置资讯宽度。
        /// </summary>
        public double NewsWidth { get; set; }
        /// <summary>
        /// 获取软件说明。
        /// </summary>
        public string Remarks { get; private set; }

        /// <summary>
        /// 获取或当前登录用户。
        /// </summary>
        public CoreClient CurrentClient { get; private set; }

        /// <summary>
        /// 获取服务ID。
        /// </summary>
        public string ServiceID { get; private set; }

        /// <summary>
        /// 获取索引服务地址。
        /// </summary>
        public string IndexServiceUrl { get; private set; }

        /// <summary>
        /// 获取应用程序使用的服务编码。
        /// </summary>
        public virtual Encoding ServiceEncoding
        {
            get
            {
                // Subclasses can override this to talk to the service in another encoding; the
                // base uses UTF-8.
                return Encoding.UTF8;
            }
        }

        /// <summary>
        /// 获取配置文件根路径。
        /// </summary>
        public virtual string ConfigRootPath { get; protected set; }

        /// <summary>
        /// 获取应用程序定时器周期。
        /// </summary>
        public virtual int AppTimerTickInterval
        {
            get { return 5; }
        }

        /// <summary>
        /// 获取或设置所有软件类型。
        /// </summary>
        public Dictionary<int, string> AllSoftLevels { get; private set; }

        public bool AllowTry { get; private set; }

        /// <summary>
        /// 获取应用程序配置管理器。
        /// </summary>
        public SettingManager AppSettings
        {
            get 
            {
                // Created lazily on first access once ConfigRootPath is non-empty; before that the
                // getter returns null.
                if (_appSettings == null && !string.IsNullOrEmpty(ConfigRootPath))
                {
                    _appSettings = new SettingManager(ConfigRootPath + @"Settings.xml", true);
                }
                return _appSettings;
            }
        }

        private SettingManager _appSettings;

        /// <summary>
        /// Nullable so that no value means not yet read from settings; when the setting is absent
        /// it defaults to true.
        /// </summary>
        private bool? _enableSoundTip;
        /// <summary>
        /// 获取或设置是否需要启用声音提示。
        /// </summary>
        public bool EnableSoundTip
        {
            get 
            {
                if (!_enableSoundTip.HasValue)
                {
                    _enableSoundTip = AppSettings.GetAttributeValue<bool>("EnableSoundTip", true);
                }
                return _enableSoundTip.Value;
            }
            set
            {
                // Because the comparison is against the nullable field, the first assignment
                // persists even if the property was never read.
                if (_enableSoundTip == value)
                    return;

                _enableSoundTip = value;
                // Stored as the bool's string form.
                AppSettings.SetAttributeValue("EnableSoundTip", value.ToString());
            }
        }

        /// <summary>
        /// 获取应用程序是否正忙。
        /// </summary>
        public bool IsBusy { get; private set; }

        /// <summary>
        /// 获取支持的彩种信息。
        /// </summary>
        public List<LotteryInfo> AllLotteryInfos { get; private set; }

        private LotteryInfo _currentLotteryInfo;
        /// <summary>
        /// 当前彩种信息。
        /// </summary>
        public LotteryInfo CurrentLotteryInfo
        {
            get
            {
                if (AllLotteryInfos == null)
                {
                    //当应用程序抛出异常时，进入错误模式显示错误信息，
                    //为了不再次抛出异常，不再读取基本配置、原定义实现。
                    return null;
                }
                if (_currentLotteryInfo == null)
                {
                    // The lottery chosen last time is restored by name. A blank or unknown name
                    // falls back to the first entry, so AllLotteryInfos must not be empty.
                    var lastLotteryName = AppSettings.GetAttributeValue<string>("CurrentLotteryInfo", "");
                    if (!string.IsNullOrWhiteSpace(lastLotteryName))
                    {
                        _currentLotteryInfo = AllLotteryInfos.FirstOrDefault(x => x.Name == lastLotteryName) ?? AllLotteryInfos[0];
                    }
                    else
                    {
                        _currentLotteryInfo = AllLotteryInfos[0];
                    }

                }
                return _currentLotteryInfo;
            }
            set
            {
                if (_currentLotteryInfo == value)
                    return;
                var oldValue = _currentLotteryInfo;
                _currentLotteryInfo = value;
                // The new choice is saved by name (empty for null) before listeners receive the
                // new and old values.
                AppSettings.SetAttributeValue("CurrentLotteryInfo", value == null ? "" : value.Name);
                if (CurrentLotteryInfoChanged != null)
                {
                    CurrentLotteryInfoChanged(this, new CSValueChangedEventArgs(value, oldValue));
                }
            }
        }


        /// <summary>
        /// 设置获取当前应用程序。
        /// </summary>
        /// <param name="app"></param>
        public static void SetCurrentApplication(CoreApp app)
        {
            Current = app;
        }

        public CoreApp()
        {
            // AppConfig is an abstract property read from the base constructor, so the subclass's
            // implementation runs before the subclass constructor body and cannot rely on its
            // fields. Each element read here is required: a missing one makes Value throw. Only
            // Remarks is optional.
            AppName = AppConfig.Element("AppName").Value;
            AppVersion = Version.Parse("1.0.0.0");
            AppFullName = AppName + " ";
            AppInnerName = AppConfig.Element("AppInnerName").Value;
            // Convert.ToDateTime parses the text with the current culture's date rules.
            AppUpdateDate = Convert.ToDateTime(AppConfig.Element("AppUpdateDate").Value);
            AppBrand = AppConfig.Element("AppBrand").Value;
            CompanyName = AppConfig.Element("CompanyName").Value;
            CompanyUrl = AppConfig.Element("CompanyUrl").Value;
            ProductUrl = AppConfig.Element("ProductUrl").Value;
            BuyUrl = AppConfig.Element("BuyUrl").Value;
            RegisterUrl = AppConfig.Element("RegisterUrl").Value;
            ResetPwdUrl = AppConfig.Element("ResetPwdUrl").Value;
            ChangePwdUrl = AppConfig.Element("ChangePwdUrl").Value;
            ContactUrl = AppConfig.Element("ContactUrl").Value;
            SoftListUrl = AppConfig.Element("SoftListUrl").Value;
            SoftListName = AppConfig.Element("SoftListName").Value;
            UpdateUrl = AppConfig.Element("UpdateUrl").Value;
            ServiceID = AppConfig.Element("ServiceID").Value;
            IndexServiceUrl = AppConfig.Element("IndexServiceUrl").Value;
            ContactQQ = AppConfig.Element("ContactQQ").Value;
            ApiUrl = AppConfig.Element("ApiUrl").Value;
            ContactQQUrl = "https://wpa1.qq.com/CONTACT_ID_PLACEHOLDER?_type=wpa&qidian=true";
            // Convert.ToBoolean accepts only true or false text, in any letter case.
            AllowTry = Convert.ToBoolean(AppConfig.Element("AllowTry").Value);

            var remarksNode = AppConfig.Element("Remarks");
            if (remarksNode != null)
            {
                Remarks = remarksNode.Value;
            }

            // Levels and lotteries are built before ConfigRootPath is set, so neither can use
            // AppSettings.
            AllSoftLevels = InitAllSoftLevels();
            AllLotteryInfos = InitLotteryInfos();

            // Settings live under the user's Documents folder in CompanyInnerName\AppInnerName\;
            // the trailing separator is what lets AppSettings append Settings.xml directly.
            ConfigRootPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\" + AppConfig.Element("CompanyInnerName").Value + @"\" + AppInnerName + @"\";

            // Called last so overrides see every property set above, including ConfigRootPath; in
            // the generic subclass ExtendProperties is still unset at this point.
            SetAppOtherInfo();
        }

        private List<LotteryInfo> InitLotteryInfos()
        {
            //构建彩种信息基础数据。
            var groupCache = new Dictionary<string, List<int>>();
            // All NumberInfo entries across groups go into one flat list, and each group records
            // the indices of its own entries. Two groups with two and one entries give [0, 1] and
            // [2]. A repeated group name throws from Dictionary.Add.
            List<LotteryNumberInfo> numInfos = new List<LotteryNumberInfo>();
            foreach (var groupNode in AppConfig.Element("LotteryInfos").Element("NumberInfos").Elements("Group"))
            {
                List<int> group = new List<int>();
                foreach (var item in groupNode.Elements("NumberInfo"))
                {
                    group.Add(numInfos.Count);
                    numInfos.Add(new LotteryNumberInfo(item.Attribute("Name").Value,
                        Convert.ToInt32(item.Attribute("MaxValue").Value),
                        Convert.ToInt32(item.Attribute("MinValue").Value)));
                }
                groupCache.Add(groupNode.Attribute("Name").Value, group);
            }
            // RepeatPermutation is the default unless an Arrangement attribute supplies the enum's
            // integer value.
            LotteryArrangement arrangement = LotteryArrangement.RepeatPermutation;
            var attr = AppConfig.Element("LotteryInfos").Element("NumberInfos").Attribute("Arrangement");
            if (attr != null)
            {
                arrangement = (LotteryArrangement)Convert.ToInt32(attr.Value);
            }

            //构建彩种信息列表。
            List<LotteryInfo> lotteryInfos = new List<LotteryInfo>();
            foreach (var item in AppConfig.Element("LotteryInfos").Elements("LotteryInfo"))
            {
                // A missing TermClycle attribute leaves the cycle at int.MaxValue, and a missing
                // TermFormat leaves the format at 0.
                int cycle = int.MaxValue;
                var cy = item.Attribute("TermClycle");
                if (cy != null)
                {
                    cycle = Convert.ToInt32(cy.Value);
                }

                int format = 0;
                cy = item.Attribute("TermFormat");
                if (cy != null)
                {
                    format = Convert.ToInt32(cy.Value);
                }

                // Every LotteryInfo receives the same number list and group table instances.
                LotteryInfo info = new LotteryInfo(item.Attribute("ID").Value, item.Attribute("Name").Value,
                    numInfos, groupCache, arrangement,
                    Convert.ToInt32(item.Attribute("MinTermStringLen").Value),
                    Convert.ToInt32(item.Attribute("NumberStringLen").Value),
                    cycle, format);
                lotteryInfos.Add(info);
            }
            return lotteryInfos;
        }

        /// <summary>
        /// 设置应用程序的其它信息，比如支持的智能类型。
        /// </summary>
        protected virtual void SetAppOtherInfo()
        {
        }

        protected Dictionary<int, string> InitAllSoftLevels()
        {
            Dictionary<int, string> softLevels = new Dictionary<int, string>();
            foreach (var item in AppConfig.Element("SoftLevels").Elements("Level"))
            {
                // Maps level ID to display name; a repeated ID throws from Dictionary.Add.
                softLevels.Add(Convert.ToInt32(item.Attribute("ID").Value), item.Attribute("Name").Value);
            }
            return softLevels;
        }

        /// <summary>
        /// 登录并设置当前登录客户。
        /// </summary>
        /// <param name="newClient">当前使用应用程序登录的CoreClient。</param>
        public void Login(CoreClient newClient)
        {
            // A second Login while a client is set is ignored, so Logoff must run first.
            if (CurrentClient == null)
            {
                CurrentClient = newClient;
                // InitClient runs before ServiceState is read for the level lookup.
                CurrentClient.InitClient();
                // The service state is clamped into the range of configured level IDs. With levels
                // 0, 1 and 3, state 5 becomes 3. State 2 stays 2 and, having no entry, gives the
                // title without a level name. Min and Max throw if no levels are configured.
                var min = AllSoftLevels.Keys.Min();
                var max = AllSoftLevels.Keys.Max();
                var level = CurrentClient.ServiceState < min ? min : CurrentClient.ServiceState;
                level = level > max ? max : level;
                if (AllSoftLevels.ContainsKey(level))
                {
                    if (!string.IsNullOrWhiteSpace(AllSoftLevels[level]))
                    {
                        AppFullName = AppName + " " + AllSoftLevels[level] + " " + AppVersion.ToString();
                    }
                    else
                    {
                        AppFullName = AppName + " " + AppVersion.ToString();
                    }
                }
                else
                {
                    AppFullName = AppName + " " + AppVersion.ToString();
                }
                // The subclass hook runs after AppFullName already reflects the new level.
                OnLogin(newClient);
            }
        }

        /// <summary>
        /// 退出。
        /// </summary>
        public void Logoff()
        {
            if (CurrentClient != null)
            {
                // The client is released before being dropped, and the title returns to the form
                // without a level name.
                CurrentClient.Release();
                CurrentClient = null;
                AppFullName = AppName + " " + AppVersion.ToString();
                OnLogoff();
            }
        }

        /// <summary>
        /// Hooks called as the last step of Login and Logoff respectively.
        /// </summary>
        protected abstract void OnLogin(CoreClient newClient);
        protected abstract void OnLogoff();

        /// <summary>
        /// 退出当前应用程序。
        /// </summary>
        public abstract void Quit();

        public abstract void Invoke(Delegate action);

        public abstract void ShowMessage(string message);

        public abstract void ShowUpdateNote();

        #region 忙状态管理

        /// <summary>
        /// 引发忙状态开始事件。
        /// </summary>
        /// <param name="sender">引发 BeginBusy 事件的对象。</param>
        /// <param name="id">与该次忙相关的唯一的 ID。</param>
        /// <param name="message">描述原因的信息。</param>
        /// <param name="tag">与该次忙相关的自定义对象实例。</param>
        public void RaiseBeginBusy(object sender, int id = 0, string message = "请稍候...", object tag = null)
        {
            // Handlers run while the lock on this instance is held, so begin and end notifications
            // never interleave.
            lock (this)
            {
                // IsBusy is a single flag, not a count, so any RaiseEndBusy clears it however many
                // begins came before.
                IsBusy = true;

                if (BeginBusy != null)
                {
                    BeginBusy(sender, new CSEventArgs(id, message, tag));
                }
            }
        }

        /// <summary>
        /// 引发忙状态结束事件。
        /// </summary>
        /// <param name="sender">引发 EndBusy 事件的对象。</param>
        /// <param name="id">当对应的 BeginBusy 事件提供了相同类型的事件提示，则可以提供给此参数。</param>
        /// <param name="message">描述此次结束忙信息。</param>
        /// <param name="tag">与该次忙相关的自定义对象实例。</param>
        public void RaiseEndBusy(object sender, int id = 0, string message = null, object tag = null)
        {
            lock (this)
            {
                IsBusy = false;

                if (EndBusy != null)
                {
                    EndBusy(sender, new CSEventArgs(id, message, tag));
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 定义基础用户界面应用程序类型。
    /// </summary>
    public abstract class CoreApp<T, K, V> : CoreApp
        where T : CoreApp
        where K : CoreClient
    {
        /// <summary>
        /// 获取当前 CoreApp 的静态实例。
        /// </summary>
        public static T CurApp
        {
            get
            {
                // Returns null when Current is unset or is not a T.
                return Current as T;
            }
        }

        /// <summary>
        /// 获取当前的 CoreClient 实例。
        /// </summary>
        public K CurClient
        {
            get
            {
                // Null before Login, after Logoff, or when the client is not a K.
                return CurrentClient as K;
            }
        }

        /// <summary>
        /// 获取扩展属性。
        /// </summary>
        public V ExtendProperties { get; private set; }

        public CoreApp()
        {
            // The base constructor, including SetAppOtherInfo, has already run by now, so
            // ExtendProperties is the last thing built from AppConfig.
            ExtendProperties = InitExtendProperties(AppConfig);
        }

        /// <summary>
        /// Subclasses build V from the configuration; it is called during construction, before the
        /// subclass constructor body runs.
        /// </summary>
        protected abstract V InitExtendProperties(XElement config);
    }
}
