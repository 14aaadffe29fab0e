// Stand-in for TelnetConnection, the outside telnet client class the office console polls the exchange with
// (not available here): a small working replacement with only the members the console calls. It talks plain
// telnet over TCP: refuses every option the server offers (DO -> WONT, WILL -> DONT) and gives the rest of
// the text to the caller.
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HotelManagement.Common
{
    public class TelnetConnection
    {
        private const byte Iac = 255, Will = 251, Wont = 252, Do = 253, Dont = 254;

        private TcpClient tcpSocket;

        /// <summary>
        /// How long a read waits for more text once text has stopped arriving, in ms.
        /// </summary>
        private int timeOutMs = 100;

        public TelnetConnection(string Hostname, int Port)
        {
            tcpSocket = new TcpClient(Hostname, Port);
        }

        /// <summary>
        /// Answers the user and password prompts; gives all the text read. LoginTimeOutMs is the read wait
        /// meanwhile.
        /// </summary>
        public string Login(string Username, string Password, int LoginTimeOutMs)
        {
            int oldTimeOutMs = timeOutMs;
            timeOutMs = LoginTimeOutMs;
            try
            {
                string s = Read();
                if (!s.TrimEnd().EndsWith(":"))
                {
                    throw new Exception("Failed to connect : no login prompt");
                }
                WriteLine(Username);
                s += Read();
                if (!s.TrimEnd().EndsWith(":"))
                {
                    throw new Exception("Failed to connect : no password prompt");
                }
                WriteLine(Password);
                s += Read();
                return s;
            }
            finally
            {
                timeOutMs = oldTimeOutMs;
            }
        }

        public void WriteLine(string cmd)
        {
            Write(cmd + "\n");
        }

        public void Write(string cmd)
        {
            if (!tcpSocket.Connected)
            {
                return;
            }
            byte[] buf = Encoding.ASCII.GetBytes(cmd);
            tcpSocket.GetStream().Write(buf, 0, buf.Length);
        }

        /// <summary>
        /// The text that has arrived: waits up to 2 s for the first of it, then reads until none comes for the
        /// read wait.
        /// </summary>
        public string Read()
        {
            if (!tcpSocket.Connected)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            for (int waited = 0; tcpSocket.Available == 0 && waited < 2000; waited += 10)
            {
                Thread.Sleep(10);
            }
            do
            {
                ParseTelnet(sb);
                Thread.Sleep(timeOutMs);
            } while (tcpSocket.Available > 0);
            return sb.ToString();
        }

        public void Close()
        {
            tcpSocket.Close();
        }

        private void ParseTelnet(StringBuilder sb)
        {
            NetworkStream stream = tcpSocket.GetStream();
            while (tcpSocket.Available > 0)
            {
                int input = stream.ReadByte();
                if (input != Iac)
                {
                    sb.Append((char)input);
                    continue;
                }
                int verb = stream.ReadByte();
                if (verb == Iac)
                {
                    sb.Append((char)verb);
                }
                else if (verb == Do || verb == Will)
                {
                    int option = stream.ReadByte();
                    stream.Write(new byte[] { Iac, verb == Do ? Wont : Dont, (byte)option }, 0, 3);
                }
                else if (verb == Dont || verb == Wont)
                {
                    stream.ReadByte();
                }
            }
        }
    }
}
