// Stand-in for the outside logging library TELSALIA.LogLib (also used under its older name GS.LogLib):
// a small working replacement with only the members the project calls. Appends to LogLib.log.
using System;
using System.Diagnostics;
using System.IO;

namespace TELSALIA.LogLib
{
    public class LogWriter
    {
        public static readonly LogWriter Log = new LogWriter();

        private readonly object syncRoot = new object();

        public string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogLib.log");

        public void Error(string message)
        {
            lock (syncRoot)
            {
                File.AppendAllText(FileName, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [Error] {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
        }

        public void Error(Exception ex, StackTrace stackTrace)
        {
            Error(ex + Environment.NewLine + stackTrace);
        }
    }
}
