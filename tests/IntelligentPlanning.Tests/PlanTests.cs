/*
 * Each test boots a lottery client through CoreBoot and checks results computed from its
 * configured plans or engines. BootSscWithDraws imports the three Draws rows into the ssc client
 * and returns the data table; the positional and kill tests then predict from one row and judge
 * later rows. The hk6 test runs the group engine, which reports through a callback. The sort test
 * orders the client's plans and some sample reports with the default comparers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.CP.core;
using IntelligentPlanning.DataEngine;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// 配置中的计划在自造的开奖数据上给出定/杀码并判定中/挂；计划与分析方案的排序规则。
    /// 系数全为 0 时 GetNextValue = (1+v) / (期号 % (1+v) + 1) % 10，可以手算。
    /// </summary>
    [Collection("CoreApp")]
    public class PlanTests
    {
        // 期号 1001 的号码预测，1002、1003 两期判定
        const string Draws = "1001\t3,1,4,5,7\t2024-01-01 00:01:00\r\n"
                           + "1002\t9,0,8,2,4\t2024-01-01 00:02:00\r\n"
                           + "1003\t6,6,1,2,9\t2024-01-01 00:03:00\r\n";

        /// <summary>
        /// The app comes back through the out parameter so the caller can reach the NormManager of
        /// the same client that holds the imported draws.
        /// </summary>
        static List<LotteryData> BootSscWithDraws(out LotteryApp app)
        {
            app = CoreBoot.Boot("ssc", "HNFFC", "河内震东方财富分分钟");
            // 与客户端导入下载数据相同的分隔符；取导入后的数据表（之后的下载会换成新表）
            app.CurClient.DataManager.ImportData(Draws, new[] { "\t" }, new[] { ",", "|", " " }, false);
            // Rows are indexed in issue order: ds[0] is 1001, ds[1] is 1002 and ds[2] is 1003, as
            // the tests below use them.
            return app.CurClient.DataManager.DataSource;
        }

        [Fact]
        public void Configured_positional_plan_picks_and_checks_each_position()
        {
            LotteryApp app;
            var ds = BootSscWithDraws(out app);
            var plan = app.CurClient.NormManager.GetDataPlanList().Single(x => x.Name == "后二定位");   // 十位、个位 定码
            var p = new PlanParameter(plan.MaxDMSMCount) { DMSMCount = 3 };

            // ds[1].PrevData is the 1001 row, so the prediction is built from 1001 and 1002 is the
            // first draw judged against it.
            var dmsm = plan.GetDMSM(ds[1].PrevData, p);

            // 1001 期：十位 5 -> 6/(1001%6+1) = 1，冲突后取 0、2；个位 7 -> 8/(1001%8+1) = 4，冲突后取 3、5
            Assert.Equal("012 - 345", dmsm.PresentString);
            var hit = plan.CheckDMSMCorrection(ds[1], dmsm);     // 十位 2、个位 4 都在
            // A Result of int.MaxValue marks a hit and 0 a miss; Data is the drawn numbers joined
            // with no separator.
            Assert.Equal(int.MaxValue, hit.Result);
            Assert.Equal("90824", hit.Data);
            // In 1003 the tens digit 2 is in 012, but the units digit 9 is not in 345, so the
            // whole plan misses.
            Assert.Equal(0, plan.CheckDMSMCorrection(ds[2], dmsm).Result);   // 个位 9 不在
        }

        [Fact]
        public void Norm_kill_plan_hits_when_the_number_is_not_killed()
        {
            LotteryApp app;
            var ds = BootSscWithDraws(out app);
            var plan = app.CurClient.NormManager.GetDataPlanList().Single(x => x.Name == "个位杀码");
            var p = new PlanParameter(plan.MaxDMSMCount) { DMSMCount = 2 };

            // Unlike the positional test, this passes the 1001 row directly rather than reaching
            // it through PrevData.
            var dmsm = plan.GetDMSM(ds[0], p);

            Assert.Equal("3 4", dmsm.PresentString);             // 个位 7 -> 4，冲突后取 3
            // For a kill plan, a hit means the drawn units digit is outside the killed set; 1002
            // draws 4, which is killed.
            Assert.Equal(0, plan.CheckDMSMCorrection(ds[1], dmsm).Result);              // 开 4，被杀
            Assert.Equal(int.MaxValue, plan.CheckDMSMCorrection(ds[2], dmsm).Result);   // 开 9
        }

        [Fact]
        public void 六合彩组号_两个正码的不重复组合到48_49为止_不出49以上的号码()
        {
            var app = CoreBoot.Boot("hk6", "HK6", "六合彩六合");
            // 与 GS 组号相同：每个变量一个数据向量，公式为常量 1，即列出全部组合
            var vars = app.CurClient.NormManager.NewBasicNormVariables();
            foreach (var v in vars)
                v.Data = new DataVector();
            // The callback sets the event, so the Wait call below blocks for up to 10 seconds
            // until grouping ends.
            var done = new ManualResetEventSlim();
            List<List<byte>> groups = null;

            new GroupDataEngineBase().ExecGroup(NumberFunction.CreateFunction("1", vars, null, null), vars, new LotteryPlayType("正码一二", new[] { 0, 1 }),
                new BasicDataObject<bool> { Data = true }, (g, more) => { groups = g; done.Set(); });

            Assert.True(done.Wait(10000), "组号没有结束");
            // Choosing 2 of 49 numbers without order gives 49*48/2 = 1176 pairs; the last pair
            // being 48,49 shows no number above 49 appears.
            Assert.Equal(49 * 48 / 2, groups.Count);
            Assert.Equal(new byte[] { 48, 49 }, groups.Last());
        }

        [Fact]
        public void Plans_sort_by_group_then_dm_before_sm_then_index_and_reports_by_index_then_name()
        {
            var app = CoreBoot.Boot("ssc", "HNFFC", "河内震东方财富分分钟");

            var names = app.CurClient.NormManager.GetDataPlanList().OrderBy(x => x, PlanComparer.Default).Select(x => x.Name);

            Assert.Equal(new[]
            {
                "万位定码", "千位定码", "百位定码", "十位定码", "个位定码", "后三和值定码", "后三和尾定码", "后三跨度定码", "个位大小",
                "万位杀码", "千位杀码", "百位杀码", "十位杀码", "个位杀码", "后三和值杀码", "后三和尾杀码", "后三跨度杀码",
                "后三不定位", "后二定位", "后三组选", "后二直选大底", "后三连续定码", "后三精选", "期号定位",
                "个位历史回追", "个位遗漏回追", "个位上期左右", "后二历史回追大底", "后二回追热胆大底", "个位遗漏回追胆码",
            }, names);

            var reports = new[]
            {
                new LotteryReport { Name = "B" }, new LotteryReport { Name = "乙", Index = 2 },
                new LotteryReport { Name = "A" }, new LotteryReport { Name = "丙", Index = 1 },
            };
            // Reports with an Index come first in ascending order (丙 at 1, then 乙 at 2), then
            // unindexed reports sorted by name (A, then B).
            Assert.Equal(new[] { "丙", "乙", "A", "B" }, reports.OrderBy(x => x, ReportComparer.Default).Select(x => x.Name));
        }
    }
}
