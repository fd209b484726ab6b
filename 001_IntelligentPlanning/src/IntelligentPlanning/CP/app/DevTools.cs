/*
 * Appends timestamped diagnostic notes to a log file. By default the file sits in the application
 * base directory. Callers in one process are serialised by a lock on the current AppDomain.
 */
using System;
using System.IO;
using System.Management;
using IntelligentPlanning.DataEngine;
using System.Windows;
namespace IntelligentPlanning.CP.app
{
    public static class DevTools
    {
        public static void WriteNote(string mes, string noteName = "Note.log",string folderPath = null)
        {
            lock (AppDomain.CurrentDomain)
            {
                // folderPath is concatenated directly with noteName, so it must already end with a
                // path separator.
                string path = folderPath != null ? folderPath + noteName : AppDomain.CurrentDomain.SetupInformation.ApplicationBase + noteName;
                StreamWriter sw = null;
                try
                {
                    // true opens the file in append mode, so earlier notes are kept.
                    sw = new StreamWriter(path, true);
                    sw.WriteLine(DateTime.Now.ToString());
                    sw.WriteLine(mes);
                    sw.WriteLine("***********************************************");
                    sw.WriteLine("");
                    sw.WriteLine("");
                }
                finally
                {
                    // The writer is closed even when a write throws, which releases the file for
                    // the next caller.
                    if (sw != null) sw.Close();
                }
            }
        }
    }
}
