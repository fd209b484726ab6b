/*
 * Returns 1 when the first argument lies in the inclusive range from the second argument (minimum)
 * to the third (maximum), otherwise 0.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 判断数值是否在用户指定的范围内
    /// </summary>
    class NumberDuringFunction : NumberFunction
    {

        public override string Name
        {
            get { return "范围"; }
        }

        private NumberFunction[] _functions = null;

        public NumberDuringFunction()
        {

        }
        protected NumberDuringFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Exactly three arguments are required, in the order value, minimum, maximum; any
            // other count throws DataEngineException.
            if (args.Length != 3)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberDuringFunction(args);
        }
        protected override float ComputeData()
        {
            float value = _functions[0].GetData();
            float min = _functions[1].GetData();
            float max = _functions[2].GetData();
            // Both bounds are inclusive, so 范围(5, 1, 5) gives 1. A NaN in any position gives 0,
            // and so does a minimum above the maximum, as no value can satisfy both tests.
            return value >= min && value <= max ? 1 : 0;
        }
        protected override void InnerResteData()
        {
            foreach (var f in _functions)
            {
                f.ResetData();
            }
        }

    }
}
