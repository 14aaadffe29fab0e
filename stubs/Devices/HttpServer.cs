/*
 * Each accepted connection is served on its own background thread: the head is read byte by byte
 * up to the blank line, headers are keyed without regard to case, and the handler's answer goes
 * out as a single write with Connection: close. Only one request is handled per connection. Any
 * exception on that thread ends it with an error line from Program.Log.
 */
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
    /// A small HTTP/1.1 server on 127.0.0.1 (the port can be taken again at once after a restart): reads each
    /// request (request line, headers, body of Content-Length bytes) and writes the handler's reply in one piece,
    /// then waits for the client to close.
    /// </summary>
    public class HttpServer
    {
        /// <summary>
        /// Gives the status and the body (UTF-8) for the method, target ("/path?query"), headers and body.
        /// </summary>
        public delegate string Handler(string method, string target, Dictionary<string, string> headers, string body, out int status);

        private readonly TcpListener listener;

        private readonly Handler handler;

        private readonly string contentType;

        public HttpServer(int port, string contentType, Handler handler)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            this.contentType = contentType;
            this.handler = handler;
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    List<byte> head = new List<byte>();
                    while (head.Count < 4 || head[head.Count - 4] != '\r' || head[head.Count - 3] != '\n' || head[head.Count - 2] != '\r' || head[head.Count - 1] != '\n')
                    {
                        int b = stream.ReadByte();
                        if (b < 0)
                        {
                            return;
                        }
                        head.Add((byte)b);
                    }
                    string[] lines = Encoding.UTF8.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    string[] request = lines[0].Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        int colon = lines[i].IndexOf(':');
                        if (colon > 0)
                        {
                            headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                        }
                    }
                    string value;
                    int length = headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0;
                    byte[] body = new byte[length];
                    for (int read = 0, count; read < length && (count = stream.Read(body, read, length - read)) > 0; read += count)
                    {
                    }
                    int status;
                    string reply = handler(request[0], request.Length > 1 ? request[1] : "/", headers, Encoding.UTF8.GetString(body), out status);
                    // The reason phrase is "Error" for every status other than 200, where HTTP
                    // gives each status its own phrase, such as "Not Found" for 404.
                    byte[] answer = Encoding.UTF8.GetBytes(string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: close\r\n\r\n{4}", status, status == 200 ? "OK" : "Error", contentType, Encoding.UTF8.GetByteCount(reply), reply));
                    stream.Write(answer, 0, answer.Length);
                    // The client closes first; what it sent past the body is read and dropped.
                    client.Client.Shutdown(SocketShutdown.Send);
                    stream.ReadTimeout = 2000;
                    try
                    {
                        byte[] rest = new byte[256];
                        while (stream.Read(rest, 0, rest.Length) > 0)
                        {
                        }
                    }
                    catch (IOException)
                    {
                        // It did not close in time.
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log("error " + ex.Message);
            }
        }
    }
}
