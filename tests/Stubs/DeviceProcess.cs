using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests.Stubs
{
    /// <summary>
    /// A device stand-in (stubs/Devices) as a child process; collects its log and tells it lines.
    /// </summary>
    internal class DeviceProcess : IDisposable
    {
        private readonly Process process;

        private readonly List<string> log = new List<string>();

        public DeviceProcess(string device, params string[] settings)
        {
            // Climbs three directories from the test binaries' folder to the stubs tree.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "Devices", "bin", "Debug", "Devices.exe"));
            // The settings are joined by spaces without quotes, so a setting that contains a space
            // becomes several arguments.
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2}", exe, device, string.Join(" ", settings)));
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.StandardOutputEncoding = Encoding.UTF8;
            process = Process.Start(info);
            // A null Data marks the end of the output stream and is skipped; all other lines are
            // added under the lock.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            process.BeginOutputReadLine();
            Assert.True(WaitFor("listening"), "the " + device + " stand-in did not start");
        }

        /// <summary>
        /// Waits up to 5 s for a log line containing the text.
        /// </summary>
        public bool WaitFor(string text)
        {
            // 50 tries 100 ms apart give 5 s. The whole log is searched, so a line that arrived
            // earlier also matches.
            for (int i = 0; i < 50; i++)
            {
                lock (log)
                {
                    if (log.Any(l => l.Contains(text)))
                    {
                        return true;
                    }
                }
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// The log lines after their time stamp.
        /// </summary>
        public List<string> Log
        {
            get
            {
                lock (log)
                {
                    // Drops everything up to the first space: "12:00:01 listening" becomes
                    // "listening". A line with no space is kept whole, because IndexOf returns -1
                    // and Substring(0) is used.
                    return log.Select(l => l.Substring(l.IndexOf(' ') + 1)).ToList();
                }
            }
        }

        public void Tell(string line)
        {
            process.StandardInput.WriteLine(line);
            // The flush makes the child see the line at once rather than when the buffer fills.
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
