using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Devices
{
    /// <summary>
    /// Stand-in for the exchange that the office console polls over telnet: asks "Username:" and "Password:"
    /// (user/pass), echoes each command, and answers "show current call information" with the calls it was told
    /// of: "current call information", a blank line, the table in two halves (header, dashes, one row a call;
    /// columns CallId CallerDn CalleeDn, then CallState StartTime), a blank line and
    /// "------- matched record number : N". Every "page" lines it shows
    /// "--Press any key to continue Ctrl+C to stop--  " and, on a key, erases it (backspaces, spaces, backspaces).
    /// Told on standard input: "call CALLER CALLEE" (a call starts), "end N" (the calls of N end).
    /// </summary>
    public class TelnetPbx : IDevice
    {
        private const string More = "--Press any key to continue Ctrl+C to stop--  ";

        private readonly int port, page;

        private readonly string user, password;

        /// <summary>
        /// Caller, callee and start of each call.
        /// </summary>
        private readonly List<Tuple<string, string, DateTime>> calls = new List<Tuple<string, string, DateTime>>();

        public TelnetPbx(Dictionary<string, string> settings)
        {
            port = int.Parse(Program.Setting(settings, "port", "9105"));
            user = Program.Setting(settings, "user", "admin");
            password = Program.Setting(settings, "pass", "admin");
            page = int.Parse(Program.Setting(settings, "page", "10"));
        }

        public void Start()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Program.Log("exchange (telnet) listening on 127.0.0.1:" + port);
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    Write(stream, "Username:");
                    string name = ReadLine(stream);
                    Write(stream, "\r\nPassword:");
                    string pass = ReadLine(stream);
                    if (name != user || pass != password)
                    {
                        Program.Log("login refused for " + name);
                        Write(stream, "\r\nLogin failed\r\n");
                        return;
                    }
                    Program.Log("logged in " + name);
                    Write(stream, "\r\nWelcome\r\nPBX>");
                    string command;
                    while ((command = ReadLine(stream)) != null)
                    {
                        if (command.Trim().Length == 0)
                        {
                            continue;
                        }
                        Program.Log("received " + command);
                        Write(stream, command + "\r\n");
                        if (command.Trim() == "show current call information")
                        {
                            string[] lines = Table().Split(new[] { "\r\n" }, StringSplitOptions.None);
                            for (int i = 0; i < lines.Length; i++)
                            {
                                if (i > 0 && i % page == 0)
                                {
                                    Write(stream, More);
                                    ReadKey(stream);
                                    Write(stream, new string('\b', More.Length) + new string(' ', More.Length) + new string('\b', More.Length));
                                }
                                Write(stream, lines[i] + "\r\n");
                            }
                        }
                        else
                        {
                            Write(stream, "unknown command\r\n");
                        }
                        Write(stream, "PBX>");
                    }
                    Program.Log("logged out " + name);
                }
            }
            catch (Exception ex)
            {
                Program.Log("error " + ex.Message);
            }
        }

        private string Table()
        {
            List<string> first = new List<string> { Row("CallId", "CallerDn", "CalleeDn"), new string('-', 36) };
            List<string> second = new List<string> { Row("CallState", "StartTime"), new string('-', 24) };
            lock (calls)
            {
                for (int i = 0; i < calls.Count; i++)
                {
                    first.Add(Row((i + 1).ToString(), calls[i].Item1, calls[i].Item2));
                    second.Add(Row("talking", calls[i].Item3.ToString("HH:mm:ss")));
                }
                return "current call information\r\n\r\n" + string.Join("\r\n", first.Concat(second)) + "\r\n\r\n------- matched record number : " + calls.Count;
            }
        }

        /// <summary>
        /// The columns, each padded to 12 characters and followed by a space at least.
        /// </summary>
        private static string Row(params string[] columns)
        {
            return string.Concat(columns.Select(c => c.PadRight(11) + " "));
        }

        /// <summary>
        /// A line the client typed (without CR and LF); null when it has gone.
        /// </summary>
        private static string ReadLine(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        /// <summary>
        /// Waits for a key; what else came with it is dropped.
        /// </summary>
        private static void ReadKey(NetworkStream stream)
        {
            stream.ReadByte();
            Thread.Sleep(50);
            while (stream.DataAvailable)
            {
                stream.ReadByte();
            }
        }

        private static void Write(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Tell(string[] words)
        {
            lock (calls)
            {
                if (words[0] == "call" && words.Length > 2)
                {
                    calls.Add(Tuple.Create(words[1], words[2], DateTime.Now));
                }
                else if (words[0] == "end" && words.Length > 1)
                {
                    calls.RemoveAll(c => c.Item1 == words[1] || c.Item2 == words[1]);
                }
            }
        }
    }
}
