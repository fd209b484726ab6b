namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 显示项
    /// </summary>
    public interface IItemModel
    {
    }

    /// <summary>
    /// 带命令的显示项
    /// </summary>
    public interface ICommandItemModel
    {
    }

    /// <summary>
    /// 列表中的显示项
    /// </summary>
    public interface IListItemModel
    {
    }
}
