/*
 * Runs the data alarm scan. It keeps the current alarm groups, loaded from AlarmSetting.xml or,
 * when that file has no groups, generated from the lottery's number positions, play types and
 * number groups. A settings change rebuilds the groups and, like a data-source change, schedules a
 * scan 5 seconds later through a DispatcherTimer. The timer tick calls CheckDataAlarmAsync(0),
 * which snapshots groups, draws (newest first), terms and variables and passes them to a
 * BackgroundWorker. worker_DoWork evaluates every norm for each draw, counts misses and runs per
 * number, and raises NewAlarm on the dispatcher with the alarms that reach their thresholds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Threading;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.DataEngine;
using System.IO;
using IntelligentPlanning.CP.core;

namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// The field initializers and the constructor read CurApp.CurClient and the current lottery
    /// info, so both must exist before an instance is created.
    /// </summary>
    public class LotteryAlarmManager
    {
        #region========处理数据警报处理相关=======
        public const string SETTING_NODE = "LotteryAlarmManager";
        private string _settingConfigPath = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.UserLotteryFolderPath + "AlarmSetting.xml";
        private XElement _settingConfig;
        private List<AlarmNormGroup> _alarmNormGroupList;
        /// <summary>
        /// Holds the timer that should trigger the next scan. Each delayed call adds another Tick
        /// handler to the same timer, so one tick runs several handlers; the first one clears this
        /// field, and only that one starts a scan.
        /// </summary>
        private object computeRemark;
        /// <summary>
        /// These bounds cover all number positions; UpdateGroupNorms uses them to keep only play
        /// types that span fewer positions than max − min + 1.
        /// </summary>
        private int _lotteryMaxValue=int .MinValue; //号码最大值
        private int _lotteryMinValue=int.MaxValue; //号码最小值
        public DispatcherTimer dispatcherTimer = new DispatcherTimer();
        public LotteryAlarmManager()
        {
            foreach (LotteryNumberInfo number in CoreApp.Current.CurrentLotteryInfo.NumberInfos)
            {
                _lotteryMaxValue = Math.Max(_lotteryMaxValue, number.MaxValue);
                _lotteryMinValue = Math.Min(_lotteryMinValue, number.MinValue);
            }

            FileSystem.CreateFileFolder(_settingConfigPath);
            UpdateGroupNorms();

            // Handlers are attached after the first UpdateGroupNorms call, so a group list exists
            // before any event can start a scan.
            CoreApp < LotteryApp ,LotteryClient,CoreAppExtendProperties  >.CurApp.CurClient.AlarmSettingChanged += Current_AlarmSettingChanged;
            CoreApp < LotteryApp ,LotteryClient,CoreAppExtendProperties  >.CurApp.CurClient.DataManager.DataSourceChanged += DataManager_DataSourceChanged;
        }
        void Current_AlarmSettingChanged(object sender, CSEventArgs e)
        {
            // Groups are rebuilt before the scan is scheduled, so the delayed scan uses the new
            // settings.
            UpdateGroupNorms();
            CheckDataAlarmAsync(  5);
        }
        void DataManager_DataSourceChanged(object sender, CSEventArgs e)
        {
            CheckDataAlarmAsync( 5);
        }

        /// <summary>
        /// 后台工作线程，执行报警检测
        /// </summary>
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The argument is the list built in CheckDataAlarmAsync: [0] groups, [1] draw data
            // newest first, [2] terms, [3] variables. The indices here must match that order.
            List<object> objs = e.Argument as List<object>;

            List<AlarmNormGroup> computeGroupNorms = objs[0] as List<AlarmNormGroup>;

            List<LotteryDataNorm> norms = new List<LotteryDataNorm>();
            // Norms of all groups are flattened in group order, so each group owns a contiguous
            // slice of columns, walked below by start and end.
            foreach (var temp in computeGroupNorms)
            {
                norms.AddRange(temp.Norms);
            }
            List<DataVector[]> datas = objs[1] as List<DataVector[]>;
            object computeLastTerm = objs[2];
            DataVariable[] variables = objs[3] as DataVariable[];
            List<string> expressions = new List<string>();
            // One expression per norm, in the same order as norms, so column i of every row
            // belongs to norm i.
            expressions.AddRange(from x in norms select CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.NormManager.GetActualExpression(x));
            MultNumberFunctionHelper helper = new MultNumberFunctionHelper(expressions.ToArray(), variables,datas, null );
            // The loops below treat each float[] as one draw, newest first, holding one value per
            // norm column.
            List<float[]> numbers = helper.GetData();
            
            // end starts at -1 so the first slice begins at column 0. For example, groups of 1 and
            // 3 norms get columns 0..0 and then 1..3.
            int start = 0;
            int end = -1;
            //记录各个号码上一次计算的值，初始化为0
            Dictionary<float, int> ComputeYiLou = new Dictionary<float,int>();
            Dictionary<float,int> lianChu = new Dictionary<float,int>();
            Dictionary<float,int> _lastTimelianChu = new Dictionary<float,int>();
            //进行当前计算得到报警数据
            List<AlarmInfo> alarmInfos = new List<AlarmInfo>();
            foreach (var temp in computeGroupNorms)
            {
                start = end + 1;
                end = start + temp.Norms.Count - 1;
                ComputeYiLou.Clear();
                lianChu.Clear();
                _lastTimelianChu.Clear ();
                //得到Norms组可能产生的数字，作为初始计算变量
                int minValue = int.MaxValue;
                int maxValue = int.MinValue;
                foreach (var norm in temp.Norms)
                {
                    minValue = Math.Min(minValue, (int)norm.MinValue);
                    maxValue = Math.Max(maxValue, (int)norm.MaxValue);
                }
                // Every integer from the group's lowest to highest norm value becomes a candidate
                // starting at 0. ContainsKey later ignores values outside this range and
                // non-integer values.
                for (int i = minValue; i <= maxValue; i++)
                {
                    ComputeYiLou.Add((float)i, 0);
                    lianChu.Add((float)i, 0);
                }
                if (temp.CheckYilou)
                {
                    #region==========遗漏检测==========
                    //计算遗漏各个号码的值
                    foreach (var database in numbers)
                    {
                        // Every candidate has been seen, so older draws cannot change any miss
                        // count.
                        if (ComputeYiLou.Count == 0)
                        { //遗漏检测所有组都有了值以后已经不需要运算就退出
                            break;
                        }
                        for (int i = start; i <= end; i++)
                        {
                            float value = database[i];
                            if (ComputeYiLou.ContainsKey(value))
                            {
                                // A counter holds the number of newer draws that lacked the value.
                                // If Yilou is 18 and the value last appeared 20 draws ago, it
                                // reaches 20 here and raises a miss alarm of 20.
                                if (ComputeYiLou[value] >= temp.Yilou)
                                { //超出警戒点生成data
                                    AlarmInfo alarm = new AlarmInfo(temp, value, ComputeYiLou[value], true);
                                    alarmInfos.Add(alarm);
                                }
                                // Removal reports each number at most once, even if it repeats
                                // within a row. It also empties the dictionary so the check above
                                // can stop early. Numbers never found in the data raise nothing.
                                ComputeYiLou.Remove(value);
                            }
                        }
                        // The keys are copied first because the dictionary is written inside the
                        // loop.
                        foreach (var key in ComputeYiLou.Keys .ToList ())
                        {
                            ComputeYiLou[key]++;
                        }
                    }
                    #endregion
                }
                if (temp.CheckSeries)
                {
                    #region==========连出检测==========
                    //计算连出
                    foreach (var database in numbers)
                    {
                        if (lianChu.Count == 0)
                        { //连出检测所有组都有了值以后已经不需要运算就退出
                            break;
                        }
                        for (int i = start; i <= end; i++)
                        {
                            float value = database[i];
                            // A value found in this row extends its run and moves to
                            // _lastTimelianChu, so a repeat of the same value in the row is not
                            // counted twice.
                            if (lianChu.ContainsKey(value))
                            {
                                lianChu[value]++;
                                _lastTimelianChu.Add(value, lianChu[value]);
                                lianChu.Remove(value);
                            }
                        }
                        foreach (var key in lianChu.Keys.ToList())
                        {
                            // Numbers still here did not appear in this row, so their run has
                            // ended. If Series is 2 and a digit is in the 3 newest draws but not
                            // the 4th, it reaches this check with 3 and raises a run alarm of 3.
                            if (lianChu[key ]>=temp.Series)
                            { //超出警戒点生成data
                                AlarmInfo alarm = new AlarmInfo(temp, key, lianChu[key], false);
                                alarmInfos.Add(alarm);
                            }
                            lianChu.Remove(key);
                        }
                        // The numbers seen in this row become the live counters for the next older
                        // row, and the emptied dictionary collects that row's hits. A run that
                        // continues through the oldest row reaches no threshold test.
                        var tempdata = _lastTimelianChu;
                        _lastTimelianChu = lianChu;
                        lianChu = tempdata;
                    }
                    #endregion
                }
            }
            // Only non-empty results are posted. Invoke makes the worker wait until the UI-thread
            // handlers finish, and any exception from the call is swallowed.
            if (alarmInfos.Count != 0)
            {
                try
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        if (NewAlarm != null)
                        {
                            NewAlarm(this, new AlarmEventArgs(alarmInfos));
                        }
                    }));
                }
                catch (Exception )
                {
                }
            }
        }
        /// <summary>
        /// 警报新数据产生事件
        /// </summary>
        public event EventHandler<AlarmEventArgs> NewAlarm;
        /// <summary>
        /// 从基础配置和配置文件中校正生成警报规范组
        /// </summary>
        public void UpdateGroupNorms()
        {
            // A complete new list is built and swapped in at the end, so the previous list stays
            // intact for any scan that already copied it.
            List<AlarmNormGroup> newGroups = new List<AlarmNormGroup>();
            List<LotteryDataNorm> allNorms = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.NormManager.GetDataNormList();
            #region===从文件读取报警配置===
            // _settingConfig is only replaced when the file exists, so a file deleted later leaves
            // the last loaded settings in use.
            if (File.Exists(_settingConfigPath))
            {
                _settingConfig = XElement.Load(_settingConfigPath);
            }
            // If the file has at least one group, only the file's groups are used, minus those
            // whose norms no longer resolve; otherwise default groups are generated below.
            if (_settingConfig != null && _settingConfig.Elements("AlarmNormGroup").Count () != 0)
            {
                foreach (var groupXml in _settingConfig.Elements("AlarmNormGroup"))
                {
                    var newGroup = new AlarmNormGroup();
                    if (newGroup.LoadXml(groupXml, allNorms))
                    {
                        newGroups.Add(newGroup);
                    }
                }
            }
            #endregion
            else
            {//从基础配置生成
                #region===将所有号码列入报警===
                // One group per number position. First throws if no norm is named exactly like the
                // position.
                foreach (var number in CoreApp.Current.CurrentLotteryInfo.NumberInfos)
                {
                    var newGroup = new AlarmNormGroup();
                    string numberName = number.Name;
                    newGroup.GroupName = numberName + "警报";
                    var norm = allNorms.First(x => x.Name == numberName);
                    newGroup.Norms.Add(norm);
                    newGroup.InitYilouAndSeries();
                    newGroups.Add(newGroup);
                }
                #endregion
                List<string> normNames = new List<string>();
                //将所有组合玩法作为报警对象
                foreach (var playType in CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.NormManager.PlayTypes)
                {
                    // Play types whose names start with 任选 or 直选 get no group.
                    if (playType.TypeName.StartsWith("任选") || playType.TypeName.StartsWith("直选"))
                    {
                        continue;
                    }
                    //所有玩法规范组只要不是全部的号码就作为报警组
                    if (playType.NumberIndexs.Count < (_lotteryMaxValue - _lotteryMinValue + 1) && playType.NumberIndexs.Count != 1)
                    {
                        normNames.Clear();//将构成此玩法的号码的名字作为警报的规范
                        foreach (var index in playType.NumberIndexs)
                        {
                            normNames.Add(CoreApp.Current.CurrentLotteryInfo.NumberInfos[index].Name);
                        }
                        var newGroup = new AlarmNormGroup();
                        // The group name comes from the play type name, with 玩法 replaced by 警报 and
                        // 常规 or 普通 replaced by 综合.
                        newGroup.GroupName = playType.TypeName.Replace("玩法", "警报").Replace ("常规","综合").Replace ("普通","综合");
                        foreach (var numberName in normNames)
                        {
                            var norm = allNorms.First(x => x.Name == numberName);
                            newGroup.Norms.Add(norm);
                        }
                        newGroup.InitYilouAndSeries();
                        newGroups.Add(newGroup);
                    }
                }

                #region===基础配置中存在玩法分组，生成警报===
                // Number groups add alarms only when there are at least two groups, and groups
                // with a single position are skipped.
                if (CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Count > 1)
                {
                    foreach (var group in CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups)
                    {
                        if (group.Value.Count == 1)
                        {
                            continue;
                        }
                        normNames.Clear();
                        foreach (var numberIndex in group.Value)
                        {
                            normNames.Add(CoreApp.Current.CurrentLotteryInfo.NumberInfos[numberIndex].Name);
                        }
                        var newGroup = new AlarmNormGroup();
                        newGroup.GroupName = group.Key + "综合警报";
                        foreach (var numberName in normNames)
                        {
                            var norm = allNorms.First(x => x.Name == numberName);
                            newGroup.Norms.Add(norm);
                        }
                        newGroup.InitYilouAndSeries();
                        newGroups.Add(newGroup);
                    }
                }
            
                #endregion
            }
            //切换新组
            lock (this)
            {
                _alarmNormGroupList = newGroups;
            }
        }
        /// <summary>
        /// 异步检测数据警报
        /// </summary>
        /// <param name="delay">延迟，如果为0直接开始运算</param>
        public void CheckDataAlarmAsync( int delay = 0)
        {
            try
            {
                // With no client, or with monitoring switched off, nothing is scheduled or
                // computed.
                if (CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient == null || !CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.IsAlarmMonitored)
                {
                    return;
                }
                if (delay <= 0)
                {
                    // A shallow copy of the current group list is taken on the calling thread and
                    // passed to the worker.
                    List<AlarmNormGroup> computeGroupNorms = new List<AlarmNormGroup>(_alarmNormGroupList);
                    // Sorting by Term descending puts the newest draw first, and the miss and run
                    // counts depend on that order.
                    List<DataVector[]> datas = (from x in CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource orderby x.Term descending select x.Data).ToList();
                    object computeLastTerm = (from x in CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.DataManager.DataSource orderby x.Term descending select x.Term).ToList();
                    DataVariable[] variables = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurClient.NormManager.NewBasicNormVariables();
                    object args = new List<object>() { computeGroupNorms, datas, computeLastTerm, variables };
                    System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
                    backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
                    backgroundWorker.RunWorkerAsync(args);
                }
                else
                {
                    lock (this)
                    {
                        computeRemark = dispatcherTimer;
                        // Each delayed call adds one more handler to the timer; computeRemark
                        // makes sure a single tick starts only one scan.
                        dispatcherTimer.Tick += new EventHandler (timer_Tick);
                        dispatcherTimer.Interval = TimeSpan.FromSeconds(delay);
                        dispatcherTimer.Start();
                    }
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// 异时器函数
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            lock (this)
            {
                DispatcherTimer dt = sender as DispatcherTimer;
                // Stopping the timer makes it fire once per scheduling.
                dt.Stop();
                if (dt == computeRemark)
                {
                    computeRemark = null;
                    // The scan starts immediately on the dispatcher thread; the heavy work still
                    // runs in a BackgroundWorker.
                    CheckDataAlarmAsync(0);
                }
            }
        }
        #endregion
    }
}
