/*
 * Tests TcpBaseClient against a loopback TcpListener that the test holds as the peer. xUnit builds
 * a new instance for each test, so each test gets its own listener, client and lists, and Dispose
 * closes all three afterwards. The client's receive, connect and disconnect events are written
 * into lists under locks, because they come from the client's threads. WaitFor polls those lists
 * for up to 5 s.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests.TcpBaseClient
{
    public class TcpBaseClientTests : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly global::TcpBaseClient.TcpBaseClient client = new global::TcpBaseClient.TcpBaseClient();
        private readonly List<string> received = new List<string>();
        private readonly List<string> events = new List<string>();
        private TcpClient peer;

        public TcpBaseClientTests()
        {
            listener.Start();
            client.IsAutoConnect = false;
            client.ReceiveEvent += s => { lock (received) received.Add(s); };
            client.ConnectEvent += s => { lock (events) events.Add("connect"); };
            client.DisconnectEvent += s => { lock (events) events.Add("disconnect"); };
        }

        private int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        private void Connect()
        {
            // Init returns 0 when the connection succeeds. The client can connect before
            // AcceptTcpClient runs because the listener queues the pending connection.
            Assert.Equal(0, client.Init(null, "127.0.0.1", Port, Encoding.UTF8));
            peer = listener.AcceptTcpClient();
            Assert.Equal(0, client.StartReceive(64));
        }

        private void PeerSends(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            peer.GetStream().Write(bytes, 0, bytes.Length);
        }

        private static void WaitFor(Func<bool> done)
        {
            // Up to 100 tries 50 ms apart. The final assertion checks the condition once more, so
            // a timeout fails the test.
            for (int i = 0; i < 100 && !done(); i++)
                Thread.Sleep(50);
            Assert.True(done());
        }

        [Fact]
        public void InitFailureReturnsMinusOneAndRaisesTheException()
        {
            Exception error = null;
            client.exceptionEvent += ex => error = ex;
            // With the listener stopped, the connection is refused, Init returns -1, and the
            // SocketException reaches exceptionEvent.
            listener.Stop();
            Assert.Equal(-1, client.Init(null, "127.0.0.1", Port, Encoding.UTF8));
            Assert.IsType<SocketException>(error);
        }

        [Fact]
        public void SendWritesTheEncodedText()
        {
            Connect();
            client.Send("&&NightTrial&&\r\n");
            byte[] buffer = new byte[64];
            int n = peer.GetStream().Read(buffer, 0, buffer.Length);
            Assert.Equal("&&NightTrial&&\r\n", Encoding.UTF8.GetString(buffer, 0, n));
        }

        [Fact]
        public void ReceiveSplitsByMessageLengthAndKeepsTheRest()
        {
            // With a length of 4, "abcd1234xy" yields "abcd" and "1234" and keeps "xy", which the
            // later "zw" completes as "xyzw".
            client.MessageLength = 4;
            Connect();
            PeerSends("abcd1234xy");
            WaitFor(() => { lock (received) return received.Count == 2; });
            PeerSends("zw");
            WaitFor(() => { lock (received) return received.Count == 3; });
            Assert.Equal(new[] { "abcd", "1234", "xyzw" }, received);
        }

        [Fact]
        public void ReceiveSplitsByEndStringKeepingTheMarker()
        {
            // Each message ends at "\r\n" and keeps it; the trailing "part" is held back until a
            // marker arrives.
            client.EndString = "\r\n";
            Connect();
            PeerSends("true\r\nfalse\r\npart");
            WaitFor(() => { lock (received) return received.Count == 2; });
            Assert.Equal(new[] { "true\r\n", "false\r\n" }, received);
            // A marker split across two reads ends the message when its second half arrives.
            PeerSends("\r");
            // The pause makes it likely that "\r" and "\n" arrive in separate reads.
            Thread.Sleep(300);
            PeerSends("\n");
            WaitFor(() => { lock (received) return received.Count == 3; });
            Assert.Equal("part\r\n", received[2]);
        }

        [Fact]
        public void ConnectAndDisconnectEventsAreRaised()
        {
            Connect();
            // No wait is used here, since the connect event has already been raised when Connect
            // returns.
            Assert.Equal(new[] { "connect" }, events);
            // Closing the peer should raise the disconnect event and leave Connecting false.
            peer.Close();
            WaitFor(() => { lock (events) return events.Count == 2; });
            Assert.Equal("disconnect", events[1]);
            Assert.False(client.Connecting);
        }

        public void Dispose()
        {
            client.Close();
            if (peer != null) peer.Close();
            listener.Stop();
        }
    }
}
