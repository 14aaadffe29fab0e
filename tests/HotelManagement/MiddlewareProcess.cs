/*
 * Runs the Middleware stub under mono as a child process on the TCPPort from the test
 * configuration and keeps each line it prints. Tests send it lines through Type, wait for log text
 * with WaitFor or look for a received command with Received, and Dispose kills it. The constructor
 * returns only after the stub has logged "listening", failing the test otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests.HotelManagement
{
    /// <summary>
    /// The middleware stand-in (stubs/Middleware) as a child process on the test port; collects its log.
    /// </summary>
    internal class MiddlewareProcess : IDisposable
    {
        private readonly Process process;

        /// <summary>
        /// Filled by the output event on another thread, so every read and write locks it.
        /// </summary>
        private readonly List<string> log = new List<string>();

        private readonly StreamWriter input;

        /// <summary>
        /// answer goes to the stub as its second argument, after the port.
        /// </summary>
        public MiddlewareProcess(string answer = "true")
        {
            // The stub's build output lies three levels above the test binaries, under
            // stubs/Middleware/bin/Debug.
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "stubs", "Middleware", "bin", "Debug", "Middleware.exe"));
            ProcessStartInfo info = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2}", exe, System.Configuration.ConfigurationManager.AppSettings["TCPPort"], answer));
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.StandardOutputEncoding = Encoding.UTF8;
            process = Process.Start(info);
            // UTF8Encoding(false) writes no byte-order mark, so the first line typed does not
            // start with one.
            input = new StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false));
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
            // The handler is attached before reading starts, so no early line is lost.
            process.BeginOutputReadLine();
            Assert.True(WaitFor("listening"), "the middleware stand-in did not start");
        }

        /// <summary>
        /// Waits up to 5 s for a log line containing the text.
        /// </summary>
        public bool WaitFor(string text)
        {
            for (int i = 0; i < 50; i++)
            {
                // The lock is held only for the check, not across the sleep, so the output handler
                // can keep adding lines.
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

        public bool Received(string command)
        {
            lock (log)
            {
                // Only a line ending with "received " and the exact command counts.
                return log.Any(l => l.EndsWith("received " + command));
            }
        }

        /// <summary>
        /// A line typed on the stand-in's standard input goes to the connected program.
        /// </summary>
        public void Type(string line)
        {
            // Flush sends the line at once instead of leaving it in the writer's buffer.
            input.WriteLine(line);
            input.Flush();
        }

        public void Dispose()
        {
            // Kill is skipped if the stub has already exited, and WaitForExit returns only once it
            // has gone.
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
