/*
 * Supplies the WPF side of the application object. It loads the application config from AppLinker
 * on first use and caches it, and builds the extended properties from that config. It also closes
 * the main window to quit, shows messages in a MessageBox and queues delegates on the WPF
 * dispatcher. The login, logoff and update-note hooks do nothing.
 */
using System;
using IntelligentPlanning.CP.app;
using System.Windows;
using System.Xml.Linq;


namespace IntelligentPlanning.CP.core
{
    public class LotteryApp : CoreApp<LotteryApp, LotteryClient,CoreAppExtendProperties   >
    {
        private ResourceDictionary _colorRes = null;
        private XElement _appConfig;
        public override XElement AppConfig
        {
            get
            {
                if (_appConfig == null)
                {
                    // Loaded on first access and then cached. InitExtendProperties uses this
                    // property rather than its own config argument.
                    _appConfig = AppLinker.Current.GetAppConfig();
                }
                return _appConfig;
            }
        }
        protected override CoreAppExtendProperties InitExtendProperties(System.Xml.Linq.XElement config)
        {
            return new CoreAppExtendProperties (AppConfig);
        }
        protected override void OnLogin(CoreClient newClient)
        {
        }
        protected override void OnLogoff()
        {
        }
        public override void Quit()
        {
            //退出应用程序
            if (System.Windows.Application.Current.MainWindow != null)
            {
                System.Windows.Application.Current.MainWindow.Close();
            }
        }
        public override void Invoke(System.Delegate action)
        {
            if (System.Windows.Application.Current==null)
            {
                // Without a running Application, one is created so that Application.Current and
                // its Dispatcher exist. BeginInvoke queues the action and returns without waiting
                // for it.
                new System.Windows.Application();
                System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, action);
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, action);
            }
        }
        public override void ShowMessage(string message )
        {
            MessageBox.Show(message);
        }

        public override void ShowUpdateNote()
        {
        }
    }
}
