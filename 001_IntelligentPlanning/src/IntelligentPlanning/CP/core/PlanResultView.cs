/*
 * Holds four display strings for one plan result, each starting empty. Setters ignore a value
 * equal to the current one and otherwise raise PropertyChanged with the property's name so bound
 * views refresh.
 */
using IntelligentPlanning.CP.app;

namespace IntelligentPlanning.CP.core
{
    public class PlanResultView : NotifyPropertyChangedBase
    {
        private string _termDuration = "";
        public string TermDuration
        {
            get { return _termDuration; }
            set
            {
                // Equal strings return early, so no change notification is raised; the name given
                // to RaisePropertyChanged must match the property for bindings to update.
                if (_termDuration == value) return;
                _termDuration = value;
                RaisePropertyChanged("TermDuration");
            }
        }
        private string _endTerm = "";
        public string EndTerm
        {
            get { return _endTerm; }
            set
            {
                if (_endTerm == value) return;
                _endTerm = value;
                RaisePropertyChanged("EndTerm");
            }
        }
        private string _result = "";
        public string Result
        {
            get { return _result; }
            set
            {
                if (_result == value) return;
                _result = value;
                RaisePropertyChanged("Result");
            }
        }
        private string _data = "";
        public string Data
        {
            get { return _data; }
            set
            {
                if (_data == value) return;
                _data = value;
                RaisePropertyChanged("Data");
            }
        }
    }
}
