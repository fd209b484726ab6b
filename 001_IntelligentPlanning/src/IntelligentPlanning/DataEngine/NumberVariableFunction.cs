using System;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 变量函数
    /// </summary>
    internal class NumberVariableFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "数值变量"; }
        }

        /// <summary>
        /// 变量
        /// </summary>
        private DataVariable _varible = null;

        /// <summary>
        /// x下表
        /// </summary>
        private int _xIndex = 0;
        /// <summary>
        /// y下表
        /// </summary>
        private int _yIndex = 0;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="varible">变量</param>
        /// <param name="xIndex">x下标</param>
        /// <param name="yIndex">y下标</param>
        public NumberVariableFunction(DataVariable varible, int xIndex, int yIndex)
        {
            // The variable and both indexes are fixed for the life of this function. Only the
            // variable's current Data changes what is read.
            _varible = varible;
            _xIndex = xIndex;
            _yIndex = yIndex;
        }

        /// <summary>
        /// 创建流程实例
        /// </summary>
        /// <param name="args">参数,不能为null</param>
        /// <returns></returns>
        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Instances are built only through the public constructor with a variable and indexes,
            // never from an argument list.
            throw new DataEngineException("数值变量函数不支持此方法！");
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            try
            {
                DataVector vector = _varible.Data;
                // A variable with no data yet reads as 0 rather than NaN.
                if (vector == null)
                {
                    return 0;
                }
                return vector[_xIndex, _yIndex];
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// 重置当前数值
        /// </summary>
        protected override void InnerResteData()
        {

        }
    }
}
