using System;
using System.IO;

namespace DiversityWorkbench
{
    public static class ExceptionHandling
    {
        /// <summary>
        /// Appends the time, the message and the stack trace of an exception to the error log file
        /// DiversityWorkbench\ErrorLog.txt in the user's application data folder.
        /// </summary>
        public static void WriteToErrorLogFile(Exception ex)
        {
            string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DiversityWorkbench");
            Directory.CreateDirectory(Folder);
            File.AppendAllText(Path.Combine(Folder, "ErrorLog.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
        }
    }
}
