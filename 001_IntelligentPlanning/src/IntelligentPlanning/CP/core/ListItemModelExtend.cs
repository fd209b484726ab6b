/*
 * Extends ListItemModel with one more settable command property, Command2.
 */
using IntelligentPlanning.CP.app;

namespace IntelligentPlanning.CP.core
{
    public class ListItemModelExtend : ListItemModel
    {
        public System.Windows.Input.ICommand Command2 { get; set; }
    }
}
