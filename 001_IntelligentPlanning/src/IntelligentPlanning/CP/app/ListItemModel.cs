/*
 * Adds an Index to the item model, stored and raised with the same compare-then-notify pattern as
 * the inherited properties.
 */
using System;
using System.Windows;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    ///   ListBox的项目
    /// </summary>
    public class ListItemModel : ItemModel, IListItemModel
    {
        private int _index;

        public int Index
        {
            get { return _index; }
            set
            {
                if (_index == value)
                    return;
                _index = value;
                RaisePropertyChanged("Index");
            }
        }
    }
}
