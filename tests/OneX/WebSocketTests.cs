/*
 * Tests the adapter's WebSocket client and WebSocketService against a TcpListener that plays the
 * server. Server.Accept reads the HTTP upgrade request and answers 101, and Server.Send writes
 * unmasked frames. Because the client's Connect blocks until the server answers, each test runs
 * Accept on another task and takes its stream after Connect returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using OneXAdapterSample;
using Xunit;

namespace Tests.OneX
{
    /// <summary>The adapter's own WebSocket client against a scripted server socket.</summary>
    public class WebSocketTests
    {
        [Fact]
        public void ReceiveJoinsFragmentsIntoOneMessage()
        {
            using (Server server = new Server())
            {
                WebSocket socket = new WebSocket(new Uri(server.Url));
                // Accept blocks in AcceptTcpClient, so it must run beside the client's blocking
                // Connect.
                Task<Stream> side = Task.Run(() => server.Accept());
                Assert.True(socket.Connect());
                Stream stream = side.Result;
                string middle = new string('x', 300);
                // A text frame (opcode 0x1) without FIN, then a continuation (0x0), then a final
                // continuation with FIN. The 300-byte middle part uses the 16-bit length form.
                server.Send(stream, false, 0x1, "abc");
                server.Send(stream, false, 0x0, middle);
                server.Send(stream, true, 0x0, "end");

                // Each non-final fragment yields an empty string, and the final one yields the
                // joined text.
                Assert.Equal("", socket.Receive());
                Assert.Equal("", socket.Receive());
                Assert.Equal("abc" + middle + "end", socket.Receive());
                socket.Close();
            }
        }

        [Fact]
        public void SendWritesOneMaskedTextFrame()
        {
            using (Server server = new Server())
            {
                WebSocket socket = new WebSocket(new Uri(server.Url));
                Task<Stream> side = Task.Run(() => server.Accept());
                Assert.True(socket.Connect());
                Stream stream = side.Result;
                string text = new string('y', 200);
                socket.Send(text);

                byte[] head = Ext.ReadBytes(stream, 4);
                // 0x81 is FIN plus the text opcode. 0x80|126 is the mask bit plus the marker for a
                // 16-bit length, needed because 200 exceeds 125. Bytes 2 and 3 are big-endian,
                // 0x00 and 0xC8.
                Assert.Equal(0x81, head[0]);
                Assert.Equal(0x80 | 126, head[1]);
                Assert.Equal(200, head[2] * 256 + head[3]);
                byte[] mask = Ext.ReadBytes(stream, 4);
                byte[] payload = Ext.ReadBytes(stream, 200);
                // Each payload byte is XORed with mask[i % 4] to undo the client's masking.
                Assert.Equal(text, Encoding.UTF8.GetString(payload.Select((b, i) => (byte)(b ^ mask[i % 4])).ToArray()));
                socket.Close();
            }
        }

        [Fact]
        public void ServiceReconnectsAfterADroppedConnectionAndKeepsOnlyItsSessionsEvents()
        {
            using (Server server = new Server())
            {
                WebSocketService service = new WebSocketService("s1", true, false);
                Task<string> second = Task.Run(() =>
                {
                    // The first connection is accepted and closed at once, so the service has to
                    // connect a second time, and that handshake is captured.
                    server.Accept().Close();
                    string head;
                    Stream stream = server.Accept(out head);
                    Thread.Sleep(500);
                    // An event for another session comes before the one for s1, and only the s1
                    // event may be kept.
                    server.Send(stream, true, 0x1, Event("other"));
                    server.Send(stream, true, 0x1, Event("s1"));
                    return head;
                });
                try
                {
                    Assert.True(service.Start(server.Url, string.Empty));
                    Assert.Contains("Sec-WebSocket-Key: : s1", second.Result);
                    // Polls up to 300 × 100 ms for the first event. The extra 500 ms lets a
                    // wrongly kept second event arrive, so Assert.Single can catch it.
                    for (int i = 0; i < 300 && service.Events.Count == 0; i++)
                        Thread.Sleep(100);
                    Thread.Sleep(500);
                    XML.Delivered.DeliveredEvent delivered = Assert.IsType<XML.Delivered.DeliveredEvent>(Assert.Single(service.Events));
                    Assert.Equal("201", ((XML.Delivered.DeviceID)delivered.callingDevice.Item).Value);
                }
                finally
                {
                    service.Stop();
                }
            }
        }

        static string Event(string session)
        {
            // One CSTA DeliveredEvent, calling device 201, wrapped in an events element that
            // carries the session id.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><events clientSessionId=\"" + session + "\">"
                + "<csta:DeliveredEvent xmlns:csta=\"http://www.ecma-international.org/standards/ecma-323/csta/ed4\">"
                + "<csta:connection><csta:callID>1</csta:callID></csta:connection>"
                + "<csta:callingDevice><csta:deviceIdentifier>201</csta:deviceIdentifier></csta:callingDevice>"
                + "</csta:DeliveredEvent></events>";
        }

        sealed class Server : IDisposable
        {
            /// <summary>
            /// Port 0 lets the operating system pick a free loopback port, which the constructor
            /// then puts into Url.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

            public Server()
            {
                listener.Start();
                Url = "ws://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/events";
            }

            public string Url { get; private set; }

            public Stream Accept()
            {
                string head;
                return Accept(out head);
            }

            /// <summary>Takes one client, reads its handshake and answers 101.</summary>
            public Stream Accept(out string head)
            {
                Stream stream = listener.AcceptTcpClient().GetStream();
                StringBuilder text = new StringBuilder();
                // Reads byte by byte until the blank line that ends the HTTP headers; each byte
                // becomes one char, which suits ASCII headers.
                while (!text.ToString().EndsWith("\r\n\r\n"))
                    text.Append((char)stream.ReadByte());
                head = text.ToString();
                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n\r\n");
                stream.Write(reply, 0, reply.Length);
                return stream;
            }

            /// <summary>
            /// Frames from server to client are unmasked. Lengths under 126 take one byte;
            /// otherwise the marker 126 is followed by a big-endian 16-bit length. For example, 300
            /// becomes 126, 0x01, 0x2C. This limits a payload to 65535 bytes.
            /// </summary>
            public void Send(Stream stream, bool fin, byte opcode, string text)
            {
                byte[] payload = Encoding.UTF8.GetBytes(text);
                MemoryStream frame = new MemoryStream();
                frame.WriteByte((byte)((fin ? 0x80 : 0) | opcode));
                if (payload.Length < 126)
                    frame.WriteByte((byte)payload.Length);
                else
                {
                    frame.WriteByte(126);
                    frame.WriteByte((byte)(payload.Length >> 8));
                    frame.WriteByte((byte)payload.Length);
                }
                frame.Write(payload, 0, payload.Length);
                // The frame is built in memory first, so it is written in one call.
                stream.Write(frame.ToArray(), 0, (int)frame.Length);
            }

            public void Dispose()
            {
                listener.Stop();
            }
        }
    }
}
