/*
 * Sets up visual styles, lets DownloadHostConfig read any -host argument before the updater form
 * is created, then runs the form.
 */
using System;
using System.Windows.Forms;

namespace AutoUpdater
{
	static class Program
	{
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		private static void Main()
		{
            Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            Update.DownloadHostConfig.Init ();
            Application.Run(new AutoUpdater());
		}
	}
}
