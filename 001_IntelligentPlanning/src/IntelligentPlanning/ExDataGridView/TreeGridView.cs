using System.Windows.Forms;

namespace IntelligentPlanning.ExDataGridView
{
    /// <summary>
    /// 树形表格
    /// </summary>
    public class TreeGridView : DataGridView
    {
    }
}
