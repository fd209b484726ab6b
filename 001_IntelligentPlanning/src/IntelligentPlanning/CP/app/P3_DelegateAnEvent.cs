/*
 * Defines two event-argument types: one carries an arbitrary argument list, the other a new value
 * and an old value.
 */
using System;
using System.Web;

namespace IntelligentPlanning.CP.app
{
    public class CSEventArgs : EventArgs
    {
        public object[] Param { get; private set; }

        /// <summary>
        /// Because the parameter is params, CSEventArgs(a, b) stores [a, b] and CSEventArgs()
        /// stores an empty array.
        /// </summary>
        public CSEventArgs(params object[] param)
        {
            Param = param;
        }
    }

    public class CSValueChangedEventArgs : EventArgs
    {
        public object NewValue { get; set; }
        public object OldValue { get; set; }

        public CSValueChangedEventArgs(object newValue, object oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }
    }
}
