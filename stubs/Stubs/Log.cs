// Stand-in for the outside logging library Loglib (not available here): a small working replacement
// with only the members 005_Database calls. Each entry is appended to Loglib.log beside the program.
using System;
using System.IO;

namespace Loglib.LogWriter
{
    public class Log
    {
        private static readonly object SyncRoot = new object();

        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Loglib.log");

        public static void WriteLog(string message, LogType type)
        {
            lock (SyncRoot)
            {
                File.AppendAllText(FileName, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, type, message, Environment.NewLine));
            }
        }

        public static void WriteLog(Exception ex, LogType type)
        {
            WriteLog(ex == null ? "" : ex.ToString(), type);
        }
    }
}
