using System.Collections.Generic;
using System.Linq;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.DataEngine;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// 数据引擎：公式字符串按开奖号码变量计算，错误公式给出逐层出错信息。
    /// </summary>
    public class DataEngineTests
    {
        static readonly string[] Names = { "万位", "千位", "百位", "十位", "个位" };

        [Fact]
        public void Formula_uses_norms_and_the_previous_draw()
        {
            var d1 = Draw(null, 1, 2, 3, 4, 5);
            var d2 = Draw(d1, 6, 0, 9, 8, 7);
            var vars = Names.Select(n => new DataVariable(n)).ToArray();
            var norms = new Dictionary<string, string> { { "后三和值", "相加(百位,十位,个位)" } };

            var f = NumberFunction.CreateFunction("相减(后三和值,相加(百位[-1],十位[-1],个位[-1]))", vars, norms, null);

            Assert.Equal(12f, Eval(f, vars, d2));           // (9+8+7) - (3+4+5)
            Assert.True(float.IsNaN(Eval(f, vars, d1)));    // 第一期没有上一期
        }

        [Fact]
        public void Two_index_variable_is_one_argument_and_a_missing_value_fails_every_comparison()
        {
            var d1 = Draw(null, 1, 2, 3, 4, 5);
            var d2 = Draw(d1, 6, 0, 9, 8, 7);
            var vars = Names.Select(n => new DataVariable(n)).ToArray();

            var f = NumberFunction.CreateFunction("相加(个位[0,-1],1)", vars, null, null);
            Assert.Equal(6f, Eval(f, vars, d2));            // 上一期个位 5 加 1

            // 第一期没有上一期：与缺值比较一律不成立
            foreach (string name in new[] { "小于", "小等于", "大于", "大等于" })
                Assert.Equal(0f, Eval(NumberFunction.CreateFunction(name + "(个位[-1],个位)", vars, null, null), vars, d1));
        }

        [Fact]
        public void Unknown_function_is_named_in_the_error_stack()
        {
            var vars = Names.Select(n => new DataVariable(n)).ToArray();

            var ex = Assert.Throws<DataEngineException>(() => NumberFunction.CreateFunction("相加(个位,求和(十位,1))", vars, null, null));

            var info = ex.GetStackErrorInfo();
            Assert.Contains("未知函数\"求和\"", info);
            Assert.Contains("\"相加\"函数的参数错误", info);
        }

        static LotteryData Draw(LotteryData prev, params int[] numbers)
        {
            var d = new LotteryData(numbers.Length, prev);
            for (int i = 0; i < numbers.Length; i++)
                d.Data[i].Value = numbers[i];
            return d;
        }

        // 与计划类取指标值的方式相同：绑定本期号码，计算，再复位
        static float Eval(NumberFunction f, DataVariable[] vars, LotteryData d)
        {
            for (int i = 0; i < vars.Length; i++)
                vars[i].Data = d.Data[i];
            float v = f.GetData();
            f.ResetData();
            return v;
        }
    }
}
