/*
 * Evaluates several expressions over every row of a table, producing one float per expression per
 * row. The constructor parses all expressions with one shared node cache, so identical
 * sub-expressions in different expressions resolve to the same function instance. GetData binds
 * each row's vectors to the variables, evaluates every function, and resets the functions before
 * the next row. It clears the variable bindings at the end.
 */
using System.Collections.Generic;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 可以求数据表格中多个指定列的转换数据
    /// 支持Expression为 A[1,1]
    /// </summary>
    public class MultNumberFunctionHelper
    {
        /// <summary>
        /// 数据引擎数据源
        /// 每一行都包含所有的列头变量数据值
        /// </summary>
        public List<DataVector[]> DataSource { get; set; }

        /// <summary>
        /// Parsed expressions, in the same order and count as the expressions given to the
        /// constructor; the columns of each GetData row follow this order.
        /// </summary>
        private NumberFunction[] _dataEngineFunctions = null;
        private IEnumerable<DataVariable> _variables = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="expressions"></param>
        /// <param name="variables"></param>
        /// <param name="dataSource"></param>
        /// <param name="existingNorms"></param>
        public MultNumberFunctionHelper(string[] expressions, DataVariable[] variables, List<DataVector[]> dataSource, Dictionary<string, string> existingNorms)
        {
            this.DataSource = dataSource;
            _variables = variables;
            _dataEngineFunctions = this.CreateDataEngineFunctions(expressions, variables, existingNorms);
        }

        /// <summary>
        /// 使用数值函数的元数据表达式expression和变量数组variables创建一个可以使用variables中的任意列数据进行数值转换的集合
        /// </summary>
        /// <param name="expressions"></param>
        /// <param name="variables"></param>
        /// <param name="existingNorms">已定义数据模型</param>
        /// <returns></returns>
        protected virtual NumberFunction[] CreateDataEngineFunctions(string[] expressions, DataVariable[] variables, Dictionary<string, string> existingNorms)
        {
            // One cache for all expressions: a sub-expression already built for an earlier
            // expression is returned wrapped in a NumberMapFunction instead of being built again.
            var existingFunctions = new Dictionary<string, NumberFunction>();

            NumberFunction[] funcs = new NumberFunction[expressions.Length];

            for (int i = 0; i < expressions.Length; i++)
            {
                funcs[i] = NumberFunction.CreateFunction(expressions[i], variables, existingNorms, existingFunctions);
            }

            return funcs;

        }




        /// <summary>
        /// 获得数据
        /// </summary>
        /// <returns></returns>
        public List<float[]> GetData()
        {
            int rowCount = this.DataSource.Count;
            var result = new List<float[]>(rowCount);

            foreach (var rowDataSource in this.DataSource)
            {
                var rowResult = new float[_dataEngineFunctions.Length];

                int j = 0;
                // Binding is positional: the j-th variable gets the j-th vector of the row, so
                // each row must have at least as many vectors as there are variables, in the same
                // order.
                foreach (var variable in _variables)
                {
                    variable.Data = rowDataSource[j];
                    j++;
                }

                for (int i = 0; i < _dataEngineFunctions.Length; i++)
                {

                    rowResult[i] = _dataEngineFunctions[i].GetData();
                }
                result.Add(rowResult);

                // 每行计算后，重置计算函数
                foreach (var f in _dataEngineFunctions)
                {
                    // Sets each function's cached result, and its arguments', back to NaN before
                    // the next row is bound.
                    f.ResetData();
                }
            }

            // 计算结束后重置变量集
            foreach (var variable in _variables)
            {
                // Unbinds the variables so they no longer point at the last row; this also runs
                // when DataSource is empty and no row was read.
                variable.Data = null;
            }

            return result;
        }
        /// <summary>
        /// 获得实际数据元表达式集合
        /// </summary>
        /// <returns></returns>
        public string[] GetActualMetadatas()
        {
            // Metadata is the normalised key built during parsing, so an input of "A" comes back
            // as "A[0,0]".
            var result = new string[_dataEngineFunctions.Length];
            for (int i = 0; i < _dataEngineFunctions.Length; i++)
            {
                result[i] = _dataEngineFunctions[i].Metadata;
            }
            return result;
        }
    }
}
