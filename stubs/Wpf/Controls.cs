// Stand-in for the small parts of WPF's PresentationFramework/PresentationCore that the program calls (Mono has no WPF).
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public class ResourceDictionary
    {
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            System.Windows.Forms.MessageBox.Show(messageBoxText);
        }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public static class CollectionViewSource
    {
        public static ListCollectionView GetDefaultView(object source)
        {
            return new ListCollectionView((IList)source);
        }
    }

    /// <summary>A view over a list: its items in order, and the sort descriptions set on it.</summary>
    public class ListCollectionView : IEnumerable
    {
        private readonly IList _list;

        public ListCollectionView(IList list)
        {
            _list = list;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public SortDescriptionCollection SortDescriptions { get; } = new SortDescriptionCollection();

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
