/*
 * Base class that lets derived types raise INotifyPropertyChanged notifications by calling
 * RaisePropertyChanged with the name of the changed property.
 */
using System.ComponentModel;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 属性变化通知器
    /// </summary>
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        /// <summary>
        /// 当属性值发生更改的时候触发事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
         /// 上发属性更改的通知
         /// </summary>
         /// <param name="propertyName">更改的属性名</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers nothing is raised. The name is passed through without checking
            // that such a property exists.
            if (PropertyChanged == null) return;
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
