using System;

namespace IntelligentPlanning.DataEngine
{
    //映射函数
    class NumberMapFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称<see cref="NumberMapFunction"/>
        /// </summary>
        public override string Name
        {
            get { return "映射"; }
        }

        /// <summary>
        /// 需要映射的数提函数
        /// </summary>
        private NumberFunction _function = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="arg">需要映射的数据提</param>
        public NumberMapFunction(NumberFunction arg)
        {
            _function = arg;
        }

        /// <summary>
        /// 创建函数实例
        /// </summary>
        /// <param name="args">参数,映射函数不支持此方法</param>
        /// <returns></returns>
        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // A mapping is built only through its public constructor around an existing function,
            // so factory creation from an argument list is refused.
            throw new Exception("映射函数不支持此方法调用");
        }

        /// <summary>
        /// 计算当前函数的值
        /// </summary>
        protected override float ComputeData()
        {
            // Reuses the wrapped function's cached Data. Only when that is NaN, meaning not yet
            // computed, is GetData called, so the wrapped value is never recomputed here.
            return float.IsNaN(_function.Data) ? _function.GetData() : _function.Data;
        }

        /// <summary>
        /// 重置当前数值
        /// </summary>
        protected override void InnerResteData()
        {

        }
    }
}
