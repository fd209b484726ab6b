/*
 * Keeps per-user settings, a lottery data manager and a norm manager, and keeps draw history
 * current by downloading it. InitClient must run once before the client is used. It starts a
 * download, builds the two setting managers, creates and loads the data manager through the
 * abstract factory methods, and starts a repeating timer that triggers the same download. Each
 * download runs asynchronously on its own WebClient. The completion handler picks rows newer than
 * the manager's latest term, turns them into tab-separated lines, imports and saves them, and
 * reports to the optional callback; on a network error it imports a local history file instead.
 * Setting properties cache their value on first read and write back only on change.
 */
namespace IntelligentPlanning.CP.app
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml.Linq;
	/// <summary>
	/// Subclasses supply the data source and norm managers. The constructor only records the timer
	/// interval, so every manager stays null until InitClient runs.
	/// </summary>
	public abstract class CoreClient
	{
		public int ClientTimerTickInterval
		{
			get;
			private set;
		}
		public string SessionID
		{
			get;
			set;
		}
		public string SessionCode
		{
			get;
			set;
		}
		public int ServiceState
		{
			get;
			set;
		}
		public string ServiceParent
		{
			get;
			set;
		}
		public List<string> ServiceDisablePermissions
		{
			get;
			private set;
		}
		private UserExtendInfo _userInfo;
		public UserExtendInfo UserInfo
		{
			get
			{
				return this._userInfo;
			}
			set
			{
				this._userInfo = value;
			}
		}
		public SettingManager UserSettings
		{
			get;
			private set;
		}
		public SettingManager UserLotterySettings
		{
			get;
			private set;
		}
		public CoreNormManager NormManager
		{
			get;
			private set;
		}
		public LotteryDataSourceManager DataManager
		{
			get;
			private set;
		}
		public XElement TermInfo
		{
			get;
			set;
		}
		public int TermSubUserCount
		{
			get;
			set;
		}
		public PlanQunFaFormat PlanQunFaFormatManager
		{
			get;
			private set;
		}
		/// <summary>
		/// Builds ConfigRootPath plus the user name plus a backslash, creating the folder as a side
		/// effect of reading. It is null while no user is set.
		/// </summary>
		public string UserFolderPath
		{
			get
			{
				string text = null;
				if (this.UserInfo != null)
				{
					text = CoreApp.Current.ConfigRootPath + this.UserInfo.UserName + "\\";
					if (!Directory.Exists(text))
					{
						Directory.CreateDirectory(text);
					}
				}
				return text;
			}
		}
		/// <summary>
		/// Nests the current lottery's name under UserFolderPath, so it is null whenever
		/// UserFolderPath is. Reading it also creates the folder.
		/// </summary>
		public string UserLotteryFolderPath
		{
			get
			{
				string text = null;
				if (this.UserFolderPath != null)
				{
					text = this.UserFolderPath + CoreApp.Current.CurrentLotteryInfo.Name + "\\";
					if (!Directory.Exists(text))
					{
						Directory.CreateDirectory(text);
					}
				}
				return text;
			}
		}
		private Version _localAppVersion;
		/// <summary>
		/// Reads the stored LocalAppVersion once, with "0" when absent, and caches it. If that is
		/// lower than the running app version, the current version is stored and true is returned.
		/// The cached value is not refreshed, so later reads on the same instance compare against
		/// the old version again.
		/// </summary>
		public bool IsFirstLogin
		{
			get
			{
				if (this._localAppVersion == null)
				{
					this._localAppVersion = VersionExtensions.GetVersion(this.UserLotterySettings.GetAttributeValue<string>("LocalAppVersion", "0", new string[0]));
				}
				if (this._localAppVersion < CoreApp.Current.AppVersion)
				{
					this.UserLotterySettings.SetAttributeValue("LocalAppVersion", CoreApp.Current.AppVersion.ToString(), new string[0]);
					return true;
				}
				return false;
			}
		}
		private bool? _isAlarmMonitored;
		/// <summary>
		/// Loaded lazily from UserLotterySettings with a default of true. The setter writes through
		/// when the value differs or nothing is cached yet, so a set made before any read always
		/// persists.
		/// </summary>
		public bool IsAlarmMonitored
		{
			get
			{
				if (!this._isAlarmMonitored.HasValue)
				{
					this._isAlarmMonitored = new bool?(this.UserLotterySettings.GetAttributeValue<bool>("IsAlarmMonitored", true, new string[0]));
				}
				return this._isAlarmMonitored.Value;
			}
			set
			{
				bool? isAlarmMonitored = this._isAlarmMonitored;
				bool value2 = value;
				if (isAlarmMonitored.GetValueOrDefault() != value2 || !isAlarmMonitored.HasValue)
				{
					this._isAlarmMonitored = new bool?(value);
					this.UserLotterySettings.SetAttributeValue("IsAlarmMonitored", value.ToString(), new string[0]);
				}
			}
		}
		private bool? _autoUpdateData;
		/// <summary>
		/// Same lazy-read, write-on-change pattern as IsAlarmMonitored, also defaulting to true.
		/// </summary>
		public bool AutoUpdateData
		{
			get
			{
				if (!this._autoUpdateData.HasValue)
				{
					this._autoUpdateData = new bool?(this.UserLotterySettings.GetAttributeValue<bool>("AutoUpdateData", true, new string[0]));
				}
				return this._autoUpdateData.Value;
			}
			set
			{
				bool? autoUpdateData = this._autoUpdateData;
				bool value2 = value;
				if (autoUpdateData.GetValueOrDefault() != value2 || !autoUpdateData.HasValue)
				{
					this._autoUpdateData = new bool?(value);
					this.UserLotterySettings.SetAttributeValue("AutoUpdateData", value.ToString(), new string[0]);
				}
			}
		}
		private string _zhSplit;
		/// <summary>
		/// Defaults to a single space when the lottery's NumberStringLen is above 1, and to an
		/// empty string otherwise.
		/// </summary>
		public string ZHSplit
		{
			get
			{
				if (this._zhSplit == null)
				{
					this._zhSplit = this.UserLotterySettings.GetAttributeValue<string>("ZHSplit", (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1) ? " " : "", new string[0]);
				}
				return this._zhSplit;
			}
			set
			{
				if (this._zhSplit != value)
				{
					this._zhSplit = value;
					this.UserLotterySettings.SetAttributeValue("ZHSplit", value, new string[0]);
				}
			}
		}
		private string _zfhSplit;
		/// <summary>
		/// Follows the ZHSplit pattern but with a fixed "+" default.
		/// </summary>
		public string ZFHSplit
		{
			get
			{
				if (this._zfhSplit == null)
				{
					this._zfhSplit = this.UserLotterySettings.GetAttributeValue<string>("ZFHSplit", "+", new string[0]);
				}
				return this._zfhSplit;
			}
			set
			{
				if (this._zfhSplit != value)
				{
					this._zfhSplit = value;
					this.UserLotterySettings.SetAttributeValue("ZFHSplit", value, new string[0]);
				}
			}
		}
		private string _fhSplit;
		/// <summary>
		/// Uses the same length-based default as ZHSplit.
		/// </summary>
		public string FHSplit
		{
			get
			{
				if (this._fhSplit == null)
				{
					this._fhSplit = this.UserLotterySettings.GetAttributeValue<string>("FHSplit", (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1) ? " " : "", new string[0]);
				}
				return this._fhSplit;
			}
			set
			{
				if (this._fhSplit != value)
				{
					this._fhSplit = value;
					this.UserLotterySettings.SetAttributeValue("FHSplit", value, new string[0]);
				}
			}
		}
		private string _zhixuanSplit;
		/// <summary>
		/// Defaults to " - ", with spaces around the dash.
		/// </summary>
		public string ZhiXuanSplit
		{
			get
			{
				if (this._zhixuanSplit == null)
				{
					this._zhixuanSplit = this.UserLotterySettings.GetAttributeValue<string>("ZhiXuanSplit", " - ", new string[0]);
				}
				return this._zhixuanSplit;
			}
			set
			{
				if (this._zhixuanSplit != value)
				{
					this._zhixuanSplit = value;
					this.UserLotterySettings.SetAttributeValue("ZhiXuanSplit", value, new string[0]);
				}
			}
		}
		private string _themeColor;
		/// <summary>
		/// Stored in UserSettings rather than UserLotterySettings, with an empty default.
		/// </summary>
		public string ThemeColor
		{
			get
			{
				if (this._themeColor == null)
				{
					this._themeColor = this.UserSettings.GetAttributeValue<string>("ThemeColor", "", new string[0]);
				}
				return this._themeColor;
			}
			set
			{
				if (this._themeColor != value)
				{
					this._themeColor = value;
					this.UserSettings.SetAttributeValue("ThemeColor", value, new string[0]);
				}
			}
		}
		public string _shareUrlBase = "";
		private System.Threading.Timer _clientTimer;
		/// <summary>
		/// The interval is in seconds; InitClient uses it for both the timer's first delay and its
		/// period.
		/// </summary>
		public CoreClient(int clientTimerTickInterval)
		{
			this.ClientTimerTickInterval = clientTimerTickInterval;
			this.ServiceDisablePermissions = new List<string>();
		}
		/// <summary>
		/// A second call throws, because the first call set UserSettings. DataManager loads from
		/// disk before the timer starts, so timer ticks filter against terms that are already
		/// loaded.
		/// </summary>
		internal void InitClient()
		{
			if (this.UserSettings != null)
			{
				throw new Exception("客户对象实例只能初始化一次！");
			}
			// This first download starts before DataManager exists. If it completes successfully
			// while the manager is still null, the handler creates one itself.
			this.CheckAppState(null, 0);
			this.UserSettings = new SettingManager(Application.StartupPath + "\\data\\Demo_Settings_"+ Public.cName + ".xml", true);
			this.UserLotterySettings = new SettingManager(Application.StartupPath + "\\data\\Demo_Settings_" + Public.cName + ".xml", true);
			this.DataManager = this.CreateDataSourceManager();
			this.DataManager.LoadData();
			this.PlanQunFaFormatManager = new PlanQunFaFormat();
			this.NormManager = this.CreateNormManager();
			this.SetClientOtherInfo();
			// For example, an interval of 60 gives a download one minute after init and every
			// minute after that. The callbacks run on thread-pool threads.
			this._clientTimer = new System.Threading.Timer(new TimerCallback(this.ClientTimerTick), null, TimeSpan.FromSeconds((double)Convert.ToInt32(this.ClientTimerTickInterval)), TimeSpan.FromSeconds((double)Convert.ToInt32(this.ClientTimerTickInterval)));
		}
		protected virtual void SetClientOtherInfo()
		{
		}
		/// <summary>
		/// Disposing the timer and nulling the field stops future ticks. ClientTimerTick checks the
		/// field, so a tick already queued exits. Settings and DataManager are kept.
		/// </summary>
		public void Release()
		{
			if (this._clientTimer != null)
			{
				this._clientTimer.Dispose();
				this._clientTimer = null;
			}
			this.PlanQunFaFormatManager = null;
			this.NormManager = null;
		}
		protected abstract CoreNormManager CreateNormManager();
		protected abstract LotteryDataSourceManager CreateDataSourceManager();
		public void SetShareUrlBase(string urlBase)
		{
			this._shareUrlBase = urlBase;
		}
		public string GetShareUrl(string safeCode = null)
		{
			return null;
		}
		public event EventHandler<CSEventArgs> AlarmSettingChanged;
		/// <summary>
		/// Runs the handlers on the caller's thread with this client as sender. Nothing happens
		/// when there are no subscribers.
		/// </summary>
		public void RaiseAlarmSettingChanged(CSEventArgs e)
		{
			if (this.AlarmSettingChanged != null)
			{
				this.AlarmSettingChanged(this, e);
			}
		}
		public static event EventHandler<CSEventArgs> ServiceError;
		/// <summary>
		/// All three Update methods start the same history download. Their number only travels in
		/// the user token to the completion handler.
		/// </summary>
		public void UpdateData(Action<ObjectResult> callback = null)
		{
			this.CheckAppState(callback, 1);
		}
		public void UpdateCloudPlan(Action<ObjectResult> callback = null)
		{
			this.CheckAppState(callback, 2);
		}
		public void UpdateTermPlan(Action<ObjectResult> callback = null)
		{
			this.CheckAppState(callback, 3);
		}
		/// <summary>
		/// Runs on the UI thread through CoreApp.Current.Invoke. Id "-3" logs the user off and
		/// shows the remarks. The static ServiceError event is then raised with a null sender and
		/// id and remarks as its arguments.
		/// </summary>
		private void OnServiceError(string id, string remarks)
		{
			CoreApp.Current.Invoke(new Action(delegate
			{
				if (id == "-3")
				{
					CoreApp.Current.Logoff();
					CoreApp.Current.ShowMessage(remarks);
				}
				if (CoreClient.ServiceError != null)
				{
					CoreClient.ServiceError(null, new CSEventArgs(new object[]
					{
					id,
					remarks
					}));
				}
			}));
		}
		/// <summary>
		/// Runs on a timer thread. The null check stops work once Release has run.
		/// </summary>
		private void ClientTimerTick(object stata)
		{
			if (this._clientTimer == null)
			{
				return;
			}
			this.CheckAppState(null, 0);
		}
		/// <summary>
		/// Each call creates a fresh WebClient and returns at once; results arrive in
		/// client_DownloadStringCompleted. The callback and questType are packed into a list token
		/// that the handler unpacks by position, so their order must match.
		/// </summary>
		private void CheckAppState(Action<ObjectResult> callback = null, int questType = 0)
		{
			string text = "";
			// Requests the last 200 draws for the current lottery's TID as XML. The URL passes
			// through ReplaceUrlHost before use.
			text = Update.DownloadHostConfig.ReplaceUrlHost("https://pc.lotterydata.example/api/lotyHistory.php?loty=" + AppInfo.Current.Lottery.TID + "&format=xml&rows=200");

			WebClient webClient = new WebClient();
			webClient.Headers.Add("Content-Type", "text/xml");
			// Uses the app's service encoding when an app instance exists, and UTF-8 otherwise.
			if (CoreApp.Current != null)
			{
				webClient.Encoding = CoreApp.Current.ServiceEncoding;
			}
			else
			{
				webClient.Encoding = Encoding.UTF8;
			}
			webClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(this.client_DownloadStringCompleted);
			List<object> userToken = new List<object>
			{
				callback,
				questType
			};
			webClient.DownloadStringAsync(new Uri(text, UriKind.Absolute), userToken);
		}
		private void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			List<object> list = e.UserState as List<object>;
			Action<ObjectResult> action = list[0] as Action<ObjectResult>;
			int num = (int)list[1];
			// On failure the callback is told first, and only then is the local copy imported.
			if (e.Error != null)
			{
				if (action != null)
				{
					action(new ObjectResult(0, null, null)
					{
						Result = 0,
						Remarks = "数据更新失败：网络错误！"
					});
				}
				// Falls back to data\<lottery ID>_data.xml under the startup folder. Nothing is
				// imported if the app or the current lottery is missing, or if the file does not
				// exist.
				string startupPath = Application.StartupPath;
				if (CoreApp.Current == null || CoreApp.Current.CurrentLotteryInfo == null)
				{
					return;
				}
				string text = startupPath + "\\data\\" + CoreApp.Current.CurrentLotteryInfo.ID + "_data.xml";
				if (File.Exists(text))
				{
					XDocument xDocument = XDocument.Load(text);
					if (xDocument != null)
					{
						XElement root = xDocument.Root;
						List<XElement> list2 = root.Elements("row").ToList<XElement>();
						if (list2.Count > 0)
						{
							StringBuilder stringBuilder = new StringBuilder();
							foreach (XElement current in list2)
							{
								// On this path each term only loses its dashes and keeps any
								// leading "20". The rows are imported unfiltered, and SaveData is
								// not called afterwards.
								stringBuilder.Append(current.Attribute("expect").Value.Replace("-", ""));
								stringBuilder.Append("\t");
								stringBuilder.Append(current.Attribute("opencode").Value.Replace('|', ','));
								stringBuilder.Append("\t");
								stringBuilder.Append(current.Attribute("opentime").Value);
								stringBuilder.Append("\r\n");
							}
							DataManager.ImportData(stringBuilder.ToString(), new string[]
							{
								"\t"
							}, new string[]
							{
								",",
								"|",
								" "
							}, true);
						}
					}
				}
			}
			else
			{
				try
				{
					// Malformed XML throws here, and the catch reports it as a failure.
					XElement xElement = XElement.Parse(e.Result);
					// These lotteries keep the full term, with any leading "20".
					bool keepFullTerm = Public.cName == "qlc" || Public.cName == "ssq" || Public.cName == "gxkl10" || Public.cName == "cjdlt" || Public.cName == "bjk3";
					if (xElement != null)
					{
						IEnumerable<XElement> enumerable;
						// Without a manager, one is created and every row with a positive term is
						// taken. This branch drops a leading "20" for every lottery, including
						// those in keepFullTerm.
						if (DataManager == null)
						{
							DataManager = this.CreateDataSourceManager();
								enumerable = from x in xElement.Elements()
								where Convert.ToInt64(x.Attribute("expect").Value.Substring(0, 2) == "20" ? x.Attribute("expect").Value.Substring(2, x.Attribute("expect").Value.Length - 2).Replace("-", "") : x.Attribute("expect").Value.Replace("-", "")) > 0L
								select x;
						}
						else
						{
							// Term numbers are compared as Int64 after dropping all dashes and, except
							// for the lotteries that keep the full term below, a leading "20". A
							// non-numeric or short "expect" throws, which the catch reports to the
							// callback as a failure, so that whole download imports nothing.
							enumerable = from x in xElement.Elements()
							where Convert.ToInt64(x.Attribute("expect").Value.Substring(0, 2) == "20" && !keepFullTerm ? x.Attribute("expect").Value.Substring(2, x.Attribute("expect").Value.Length - 2).Replace("-", "") : x.Attribute("expect").Value.Replace("-", "")) > DataManager.LatestDataTerm
							select x;
						}
						// Sorts by the raw expect text, which compares characters rather than
						// numeric values.
						List<XElement> list2 = (from y in enumerable
						orderby y.Attribute("expect").Value
						select y).ToList<XElement>();
						// With no new rows, nothing is imported or saved, yet the callback still
						// reports success.
						if (list2.Count > 0)
						{
							StringBuilder stringBuilder = new StringBuilder();
							foreach (XElement current in list2)
							{
								// Builds one line per draw: term, tab, opening code with "|"
								// turned into ",", tab, open time, then CRLF. For example, expect
								// "20456-12" with code "1|2|3" gives the term "45612". A
								// keepFullTerm lottery gives "2045612" instead.
								if (!keepFullTerm)
								{
									if (current.Attribute("expect").Value.Substring(0, 2) == "20")
									{
										stringBuilder.Append(current.Attribute("expect").Value.Substring(2, current.Attribute("expect").Value.Length - 2).Replace("-", ""));
									}
									else
									{
										stringBuilder.Append(current.Attribute("expect").Value.Replace("-", ""));
									}
									stringBuilder.Append("\t");
									stringBuilder.Append(current.Attribute("opencode").Value.Replace('|', ','));
									stringBuilder.Append("\t");
								}
								else
								{
									stringBuilder.Append(current.Attribute("expect").Value.Replace("-", ""));
									stringBuilder.Append("\t");
									stringBuilder.Append(current.Attribute("opencode").Value.Replace('|', ','));
									stringBuilder.Append("\t");
								}
								stringBuilder.Append(current.Attribute("opentime").Value);
								stringBuilder.Append("\r\n");
							}
							DataManager.ImportData(stringBuilder.ToString(), new string[]
							{
								"\t"
							}, new string[]
							{
								",",
								"|",
								" "
							}, true);
							// Saving happens only after a non-empty import on this success path.
							DataManager.SaveData();
						}
					}
					// Result 1 means the download parsed, whether or not any new draw was added.
					if (action != null)
					{
						action(new ObjectResult(0, null, null)
						{
							Result = 1,
							Remarks = ""
						});
					}
				}
				catch (Exception ex)
				{
					// Any exception while parsing, filtering, importing or saving becomes Result
					// 0, with the exception message appended to the remarks.
					if (action != null)
					{
						action(new ObjectResult(0, null, null)
						{
							Result = 0,
							Remarks = "数据更新失败：" + ex.Message
						});
					}
				}
			}
		}
	}
}
