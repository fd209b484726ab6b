using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using IntelligentPlanning.CP.app;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// 开奖数据管理器的导入与载入，彩种的下一期期号。
    /// </summary>
    [Collection("CoreApp")]
    public class DataManagerTests
    {
        [Fact]
        public void 按位宽导入_号码不分隔时每个号码都取到_十位期号照原样()
        {
            var app = CoreBoot.Boot("ssc", "HNFFC", "河内震东方财富分分钟");
            // 期号、号码、时间以 \t 分开；号码之间没有分隔符，按每码一位切开
            app.CurClient.DataManager.ImportData("9912310001\t61457\t2099-12-31 00:01:00\r\n"
                                               + "9912310002\t08249\t2099-12-31 00:02:00\r\n", "\t", "", false);
            List<LotteryData> ds = app.CurClient.DataManager.DataSource;

            Assert.Equal(new[] { 9912310001L, 9912310002L }, ds.Select(d => d.Term));
            Assert.Equal(new[] { 6f, 1f, 4f, 5f, 7f }, ds[0].Data.Select(n => n.Value));
            Assert.Equal(new[] { 0f, 8f, 2f, 4f, 9f }, ds[1].Data.Select(n => n.Value));
            Assert.Equal(new DateTime(2099, 12, 31, 0, 2, 0), ds[1].TermDate);
        }

        [Fact]
        public void 载入_换到没有数据文件的彩种_不留上一彩种的开奖()
        {
            var app = CoreBoot.Boot("ssc", "HNFFC", "河内震东方财富分分钟");
            LotteryDataSourceManager dm = app.CurClient.DataManager;
            dm.ImportData("9912310001\t6,1,4,5,7\t2099-12-31 00:01:00\r\n", new[] { "\t" }, new[] { "," }, false);
            Assert.Single(dm.DataSource);

            app.CurrentLotteryInfo = app.AllLotteryInfos.First(x => x.ID == "HN5FC");
            File.Delete(dm.DataPath);
            typeof(LotteryDataSourceManager).GetMethod("LoadData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dm, null);

            Assert.Empty(dm.DataSource);
            Assert.Empty(dm.LotteryOpenDatas);
        }

        [Fact]
        public void 年加期的期号_过了全年期数进到下一年第一期_往回退到上一年最后一期()
        {
            // 每年 120 期，期号为四位年加三位期
            var info = new LotteryInfo("T", "T", new List<LotteryNumberInfo>(), new Dictionary<string, List<int>>(),
                LotteryArrangement.RepeatPermutation, 3, 2, 120, 1);

            Assert.Equal("2009093", info.GetNextDataTerm("2009092", 1));
            Assert.Equal("2010001", info.GetNextDataTerm("2009120", 1));
            Assert.Equal("2010002", info.GetNextDataTerm("2009119", 3));
            Assert.Equal("2009120", info.GetNextDataTerm("2010001", -1));
        }
    }
}
