// Stand-in for RawPrinterHelper, the outside helper that sends raw text to a Windows printer through the
// spooler (winspool), which Mono does not have. This replacement plays the printer too: each document's raw
// text is appended to a file named after the printer ("<printer>.prn") in the folder named by appSettings
// "PrinterFolder", or beside the program when that is not set. The operator console prints wake records
// with it (namespace as the console names it).
using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace HotelManagement
{
    public class RawPrinterHelper
    {
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// The file that stands for the printer.
        /// </summary>
        public static string PrinterFile(string szPrinterName)
        {
            string folder = ConfigurationManager.AppSettings["PrinterFolder"];
            if (string.IsNullOrEmpty(folder))
            {
                folder = AppDomain.CurrentDomain.BaseDirectory;
            }
            foreach (char ch in Path.GetInvalidFileNameChars())
            {
                szPrinterName = szPrinterName.Replace(ch, '_');
            }
            return Path.Combine(folder, szPrinterName + ".prn");
        }

        /// <summary>
        /// Sends the text as one raw document; false when it fails. The document name only names a spooler job.
        /// </summary>
        public static bool SendStringToPrinter(string szPrinterName, string szString, string szDocName)
        {
            try
            {
                lock (SyncRoot)
                {
                    File.AppendAllText(PrinterFile(szPrinterName), szString, Encoding.Default);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
