/*
 * Holds the display state of one bindable item: an icon and header of any type, a description, a
 * visibility for each, and a command with a can-execute flag. Every setter returns early when the
 * new value equals the stored one. Otherwise it stores the value and raises a change notification
 * through the base class, passing the property name as a literal string, so renaming a property
 * means changing that string too. The constructor collapses the icon, while the header keeps
 * Visible, the default value of the Visibility enum. ToString shows the header text, or an empty
 * string when there is no header.
 */
using System.Windows;
using System.Windows.Input;


namespace IntelligentPlanning.CP.app
{
    /// <summary>
    ///   非ListBox的ItemModel
    /// </summary>
    public class ItemModel : NotifyPropertyChangedBase, IItemModel, ICommandItemModel
    {
        private object _icon;
        private object _header;
        private string _discription;
        private Visibility _iconVisibility;
        private Visibility _headerVisibility;
        private ICommand _command;
        private bool _canExecuteCommand;

        public object Icon
        {
            get { return _icon; }
            set
            {
                // Icon and Header are typed object, so == compares references here. A boxed value
                // equal to the stored one therefore still counts as a change and raises the
                // notification.
                if (_icon == value)
                    return;
                _icon = value;
                RaisePropertyChanged("Icon");
            }
        }

        public object Header
        {
            get { return _header; }
            set
            {
                if (_header == value)
                    return;
                _header = value;
                RaisePropertyChanged("Header");
            }
        }

        public string Discription
        {
            get { return _discription; }
            set
            {
                if (_discription == value)
                    return;
                _discription = value;
                RaisePropertyChanged("Discription");
            }
        }

        public Visibility IconVisibility
        {
            get { return _iconVisibility; }
            set
            {
                if (_iconVisibility == value)
                    return;
                _iconVisibility = value;
                RaisePropertyChanged("IconVisibility");
            }
        }

        public Visibility HeaderVisibility
        {
            get { return _headerVisibility; }
            set
            {
                if (_headerVisibility == value)
                    return;
                _headerVisibility = value;
                RaisePropertyChanged("HeaderVisibility");
            }
        }

        public ICommand Command
        {
            get { return _command; }
            set
            {
                if (_command == value)
                    return;
                _command = value;
                RaisePropertyChanged("Command");
            }
        }

        public bool CanExecuteCommand
        {
            get { return _canExecuteCommand; }
            set
            {
                if (_canExecuteCommand == value)
                    return;
                _canExecuteCommand = value;
                RaisePropertyChanged("CanExecuteCommand");
            }
        }

        public ItemModel()
        {
            _iconVisibility = Visibility.Collapsed;
        }

        public override string ToString()
        {
            if (Header != null)
                return Header.ToString();
            else
                return "";
        }
    }
}
