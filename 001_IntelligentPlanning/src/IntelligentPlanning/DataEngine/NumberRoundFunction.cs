/*
 * Rounds one argument function to the nearest whole number, with halves going up toward positive
 * infinity, and passes NaN through unchanged. NewInstance accepts exactly one argument and builds
 * the filled instance; InnerResteData forwards resets to that child.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    internal class NumberRoundFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称<see cref="NumberRoundFunction"/>
        /// </summary>
        public override string Name
        {
            get { return "舍入"; }
        }

        /// <summary>
        /// 需要映射的数提函数
        /// </summary>
        private NumberFunction _function = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberRoundFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberRoundFunction(NumberFunction[] args)
        {
            _function = args[0];
        }

        /// <summary>
        /// 创建函数实例
        /// </summary>
        /// <param name="args">参数,需要一个参数<seealso cref="_function"/>,其他参数无效</param>
        /// <returns></returns>
        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Exactly one argument is required; the protected constructor reads only args[0].
            if (args.Length != 1)
            {
                throw new DataEngineException(Name + " 参数错误");
            }
            return new NumberRoundFunction(args);
        }

        /// <summary>
        /// 计算当前函数的值
        /// </summary>
        protected override float ComputeData()
        {
            float number = _function.GetData();
            // The floor plus 0.5 is compared in double. 2.4 < 2.5 floors to 2. 2.5 is not below
            // 2.5, so it takes the ceiling, 3. -2.5 has floor -3 and is not below -2.5, so it
            // gives -2. Whole values stay unchanged, since each is below its floor plus 0.5.
            return float.IsNaN(number) ? number : number < Math.Floor(number) + 0.5 ? (float)Math.Floor(number) : (float)Math.Ceiling(number);
        }

        /// <summary>
        /// 重置当前数值
        /// </summary>
        protected override void InnerResteData()
        {
            _function.ResetData();
        }
    }
}
