/*
 * Extends DataGridView with a few display properties and a helper that rebuilds all columns as
 * text columns from parallel lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.ExDataGridView
{
    /// <summary>
    /// 扩展表格
    /// </summary>
    public class ExpandGirdView : DataGridView
    {
        #region 属性

        /// <summary>
        /// 拖动线颜色
        /// </summary>
        public Color DragLineColor { get; set; }

        /// <summary>
        /// 由外部提供虚拟模式数据（CellValueNeeded/CellValuePushed）
        /// </summary>
        public bool ExternalVirtualMode { get; set; }

        /// <summary>
        /// 表头复选框默认状态
        /// </summary>
        public CheckState HeadersCheckDefult { get; set; }

        /// <summary>
        /// 合并表头背景色
        /// </summary>
        public Color MergeColumnHeaderBackColor { get; set; }

        /// <summary>
        /// 行数
        /// </summary>
        public int RowNum { get; set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExpandGirdView(IContainer container)
        {
            // Registers the grid in the given container so it is disposed along with it; a null
            // container throws here.
            container.Add(this);
        }

        #endregion

        #region 方法函数

        /// <summary>
        /// 初始化列：按表头个数建列，宽度不小于最小宽度；只读、居中列表比列数短时，其余列保持默认
        /// </summary>
        /// <param name="pWidthList">列宽</param>
        /// <param name="pHeaderTextList">表头文字</param>
        /// <param name="pMinWidthList">最小列宽</param>
        /// <param name="pReadOnlyList">是否只读</param>
        /// <param name="pAlignCenterList">是否居中</param>
        /// <param name="pNameList">列名，为 null 时用 Column0、Column1…</param>
        public void LoadInitialization(List<int> pWidthList, List<string> pHeaderTextList, List<int> pMinWidthList, List<bool> pReadOnlyList, List<bool> pAlignCenterList, List<string> pNameList = null)
        {
            // Existing columns are dropped first, so every call rebuilds the whole set.
            Columns.Clear();
            // The header list alone sets the column count; extra entries in the other lists are
            // ignored and short lists leave later columns at their defaults.
            for (int i = 0; i < pHeaderTextList.Count; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = (pNameList != null && i < pNameList.Count) ? pNameList[i] : "Column" + i.ToString();
                column.HeaderText = pHeaderTextList[i];
                if (i < pMinWidthList.Count)
                    column.MinimumWidth = pMinWidthList[i];
                // MinimumWidth is set just before so Math.Max can raise a too-small width: three
                // headers, widths [50, 20] and minimums [30, 30] give 50, 30, and the third column
                // keeps its default width.
                if (i < pWidthList.Count)
                    column.Width = Math.Max(pWidthList[i], column.MinimumWidth);
                if (i < pReadOnlyList.Count)
                    column.ReadOnly = pReadOnlyList[i];
                // Only true entries change alignment; false or missing ones keep the default cell
                // style.
                if (i < pAlignCenterList.Count && pAlignCenterList[i])
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                Columns.Add(column);
            }
        }

        #endregion
    }
}
