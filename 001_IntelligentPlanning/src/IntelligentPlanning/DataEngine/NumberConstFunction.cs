/*
 * Wraps a fixed number parsed from a literal in an expression; it is not registered by name and
 * NewInstance throws, so the parser constructs it directly.
 */
namespace IntelligentPlanning.DataEngine
{
    class NumberConstFunction : NumberFunction
    {
        public override string Name
        {
            get { return "数值"; }
        }

        private float _numberData = 0;

        public NumberConstFunction(float data)
        {
            _numberData = data;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            throw new DataEngineException("数值函数不支持此方法！");
        }
        protected override float ComputeData()
        {
            return _numberData;
        }
        /// <summary>
        /// Nothing to reset, because the value never changes.
        /// </summary>
        protected override void InnerResteData()
        {

        }

    }
}
