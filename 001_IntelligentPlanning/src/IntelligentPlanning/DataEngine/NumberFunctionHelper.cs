/*
 * Evaluates a single expression over every row of a table and returns one float per row. The
 * expression is parsed once in the constructor. GetData then binds each row's vectors to the
 * variables by position, evaluates, and resets the function tree before the next row. It clears
 * the variable bindings once all rows are done.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 可以求数据表格中某一列的转换数据
    /// </summary>
    public class NumberFunctionHelper
    {
        private NumberFunction _dataEngineFunction = null;
        private IEnumerable<DataVariable> _variables = null;
        private List<DataVector[]> _dataSource = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="variables"></param>
        /// <param name="dataSource"></param>
        /// <param name="existingNorms">已定义数据模型</param>
        public NumberFunctionHelper(string expression, DataVariable[] variables, List<DataVector[]> dataSource, Dictionary<string, string> existingNorms)
        {
            // A null data source is rejected when the helper is built, before any row is read.
            if (dataSource == null)
            {
                throw new ArgumentNullException("dataSource不能为null");
            }
            _dataSource = dataSource;
            _variables = variables;
            _dataEngineFunction = this.CreateDataEngineFunction(expression, variables, existingNorms);
        }

        /// <summary>
        /// 使用数值函数的元数据表达式expression和变量数组variables创建一个可以使用variables中的任意列数据进行数值转换的集合
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="variables"></param>
        /// <param name="existingNorms">已定义数据模型</param>
        protected virtual NumberFunction CreateDataEngineFunction(string expression, DataVariable[] variables, Dictionary<string, string> existingNorms)
        {
            // Passing null gives this expression its own fresh node cache, so repeated
            // sub-expressions inside it are shared but nothing is shared with other helpers.
            return NumberFunction.CreateFunction(expression, variables, existingNorms, null);
        }


        /// <summary>
        /// 获得数据表格中某一列的转换数据
        /// </summary>
        /// <returns></returns>
        public List<float> GetData()
        {
            var totalResult = new List<float>(_dataSource.Count);

            foreach (var sourceItem in _dataSource)
            {
                int j = 0;
                // The j-th variable receives the j-th vector of the row, so rows must list their
                // vectors in variable order and hold at least one per variable.
                foreach (var variable in _variables)
                {
                    variable.Data = sourceItem[j];
                    j++;
                }
                totalResult.Add(_dataEngineFunction.GetData());
                // Resets after reading, so the next row starts with NaN results throughout the
                // tree.
                _dataEngineFunction.ResetData();
            }

            foreach (var variable in _variables)
            {
                // Variables are left unbound after the run, including when there were no rows.
                variable.Data = null;
            }

            return totalResult;
        }
        /// <summary>
        /// 获得实际数据元表达式集合
        /// </summary>
        /// <returns></returns>
        public string GetActualMetadata()
        {
            return _dataEngineFunction.Metadata;
        }
    }
}
