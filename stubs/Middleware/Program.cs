// Stand-in for the billing / hotel middleware ("计费管理端"), the host program that drives the exchange and
// that HotelManagement reaches at TCPIP:TCPPort. It is not that program: it listens on 127.0.0.1 (port 9100,
// or the first argument), accepts the program's connections, writes every command line it receives to
// standard output, answers the commands that wait for an answer (&&CheckInOut&& gets "true", or the second
// argument, e.g. "false"), and sends every line typed on standard input to all connected programs, so that
// messages such as &Wake&..., &Call&..., &WaitCall&... can be raised by hand.
// Usage: mono Middleware.exe [port] [answer]
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Middleware
{
    public static class Program
    {
        private static readonly List<TcpClient> clients = new List<TcpClient>();

        private static string answer = "true";

        public static void Main(string[] args)
        {
            Console.InputEncoding = Encoding.UTF8;
            Console.OutputEncoding = Encoding.UTF8;
            int port = args.Length > 0 ? int.Parse(args[0]) : 9100;
            if (args.Length > 1)
            {
                answer = args[1];
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            // A restarted stand-in may bind while the last run's connections are still in TIME_WAIT.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Log("listening on 127.0.0.1:" + port);
            Thread accept = new Thread(delegate ()
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                    {
                        clients.Add(client);
                    }
                    Log("connected " + client.Client.RemoteEndPoint);
                    Thread reader = new Thread(delegate () { Read(client); });
                    reader.IsBackground = true;
                    reader.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Broadcast(line);
            }
            // With nothing more to type (e.g. started in the background), it goes on serving.
            accept.Join();
        }

        /// <summary>
        /// The program ends its commands with CRLF (consoles) or not at all (hotel desk, one command a send).
        /// </summary>
        private static void Read(TcpClient client)
        {
            byte[] buffer = new byte[4096];
            try
            {
                NetworkStream stream = client.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (string command in Encoding.UTF8.GetString(buffer, 0, count).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Log("received " + command);
                        if (command.StartsWith("&&CheckInOut&&"))
                        {
                            Send(client, answer);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log("read error " + ex.Message);
            }
            lock (clients)
            {
                clients.Remove(client);
            }
            client.Close();
            Log("disconnected");
        }

        private static void Broadcast(string line)
        {
            List<TcpClient> all;
            lock (clients)
            {
                all = new List<TcpClient>(clients);
            }
            foreach (TcpClient client in all)
            {
                Send(client, line);
            }
        }

        private static void Send(TcpClient client, string line)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(line + "\r\n");
                client.GetStream().Write(bytes, 0, bytes.Length);
                Log("sent " + line);
            }
            catch (Exception ex)
            {
                Log("send error " + ex.Message);
            }
        }

        private static void Log(string text)
        {
            lock (clients)
            {
                Console.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, text);
                Console.Out.Flush();
            }
        }
    }
}
