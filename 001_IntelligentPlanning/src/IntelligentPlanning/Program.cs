/*
 * Starts the app: creates a WPF Application, sets WinForms rendering, calls the host-config setup,
 * then runs MainWindow as the WinForms message loop until it closes.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    static class Program
    {
        public static MainWindow MainApp = null;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Application app = new System.Windows.Application();

            // Both calls must come before any WinForms window is created.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            Update.DownloadHostConfig.Init();
            MainApp = new MainWindow();
           
            System.Windows.Forms.Application.Run(MainApp);
        }
    }
}
