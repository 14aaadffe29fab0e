using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Devices
{
    /// <summary>
    /// Stand-in for the CTI server (Avaya) of the operator console's TapiInterface.CTISDK: sends each connected
    /// client one UTF-8 line a status change: "通话中;主叫号码：X;被叫号码：Y" when X calls Y, "断开;分机号码：X" when the
    /// calls of X end; a client that connects first gets the calls in progress. Lines a client sends are logged.
    /// Told on standard input: "call X Y", "end X".
    /// </summary>
    public class CtiServer : IDevice
    {
        private readonly int port;

        private readonly List<TcpClient> clients = new List<TcpClient>();

        /// <summary>
        /// Caller and callee of each call in progress.
        /// </summary>
        private readonly List<string[]> calls = new List<string[]>();

        public CtiServer(Dictionary<string, string> settings)
        {
            port = int.Parse(Program.Setting(settings, "port", "9102"));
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
                    Program.Log("connected " + client.Client.RemoteEndPoint);
                    lock (clients)
                    {
                        clients.Add(client);
                        foreach (string[] call in calls)
                        {
                            Send(client, Talking(call));
                        }
                    }
                    new Thread(() => Read(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Program.Log("cti server listening on 127.0.0.1:" + port);
        }

        private void Read(TcpClient client)
        {
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Program.Log("received " + line);
                }
            }
            catch (Exception)
            {
                // The client went away.
            }
            lock (clients)
            {
                clients.Remove(client);
            }
            Program.Log("disconnected");
        }

        private static string Talking(string[] call)
        {
            return "通话中;主叫号码：" + call[0] + ";被叫号码：" + call[1];
        }

        public void Tell(string[] words)
        {
            lock (clients)
            {
                string line;
                if (words[0] == "call" && words.Length > 2)
                {
                    calls.Add(new[] { words[1], words[2] });
                    line = Talking(new[] { words[1], words[2] });
                }
                else if (words[0] == "end" && words.Length > 1)
                {
                    calls.RemoveAll(c => c[0] == words[1] || c[1] == words[1]);
                    line = "断开;分机号码：" + words[1];
                }
                else
                {
                    return;
                }
                foreach (TcpClient client in clients)
                {
                    Send(client, line);
                }
            }
        }

        private static void Send(TcpClient client, string line)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(line + "\r\n");
                client.GetStream().Write(bytes, 0, bytes.Length);
                Program.Log("sent " + line);
            }
            catch (Exception ex)
            {
                Program.Log("send error " + ex.Message);
            }
        }
    }
}
