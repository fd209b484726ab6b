using System.Linq;
using System.Reflection;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.CP.core;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// 核心启动（主窗口的做法）：彩种系列 -> 配置 -> 应用 -> 当前彩种 -> 彩种配置 -> 登录客户。
    /// CoreApp.Current 等是静态状态，用到它的测试类都放进 "CoreApp" 集合，依次运行。
    /// </summary>
    internal static class CoreBoot
    {
        public static LotteryApp Boot(string family, string lotteryId, string lotteryName)
        {
            if (CoreApp.Current != null)
                CoreApp.Current.Logoff();
            Public.cName = family;
            AppLinker.SetCurrentAppLinker(new ApplicationLinker());
            CoreApp.SetCurrentApplication(new LotteryApp());
            CoreApp.Current.CurrentLotteryInfo = CoreApp.Current.AllLotteryInfos.First(x => x.ID == lotteryId);
            // AppInfo.Current = new ConfigurationStatus(lotteryName)（AppInfo 是程序集内部类）
            AppInfoCurrent.SetValue(null, new ConfigurationStatus(lotteryName));
            // 上次运行下载保存的数据不带进本次测试
            string dataFile = System.Windows.Forms.Application.StartupPath + "\\data\\" + lotteryId + "_data.xml";
            if (System.IO.File.Exists(dataFile))
                System.IO.File.Delete(dataFile);
            // 登录即开始下载历史数据；失败时客户端自行处理（回退到本地数据文件），计时器周期取长
            CoreApp.Current.Login(new LotteryClient(3600));
            return LotteryApp.CurApp;
        }

        public static ConfigurationStatus CurrentStatus
        {
            get { return (ConfigurationStatus)AppInfoCurrent.GetValue(null); }
        }

        static readonly FieldInfo AppInfoCurrent = typeof(ConfigurationStatus).Assembly.GetType("IntelligentPlanning.AppInfo").GetField("Current");
    }

    [Collection("CoreApp")]
    public class CoreBootTests
    {
        [Theory]
        [InlineData("ssc", "HNFFC", "河内震东方财富分分钟")]
        [InlineData("bjpk10", "VRSC", "河内震东赛币赛车")]
        [InlineData("hk6", "HK6", "六合彩六合")]
        public void Boot_builds_every_plan_its_NormConfig_names(string family, string lotteryId, string lotteryName)
        {
            var app = CoreBoot.Boot(family, lotteryId, lotteryName);

            var built = app.CurClient.NormManager.GetDataPlanList().Select(p => p.GetType().Name + "/" + p.Name).ToList();
            var configured = AppLinker.Current.GetNormConfig(0).Element("Plans").Elements("Plan")
                .Select(p => p.Attribute("Type").Value + "/" + p.Attribute("Name").Value).ToList();
            Assert.NotEmpty(configured);
            Assert.Empty(configured.Except(built));
            Assert.Equal(lotteryId, CoreBoot.CurrentStatus.Lottery.ID);
            Assert.Equal(lotteryId, app.CurrentLotteryInfo.ID);
        }
    }
}
