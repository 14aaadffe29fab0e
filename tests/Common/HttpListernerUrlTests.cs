/*
 * Starts an HttpListernerUrl on a free loopback port, sends it one request with WebClient, and
 * checks that the phone event text reaches ReceiveEvent unchanged. The text may come in the URL
 * query or in a POST body. Receive does the shared work: it wires both events to one signal, sends
 * the request, waits, and disposes the listener even when an assertion fails.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Xunit;

namespace Tests.Common
{
    public class HttpListernerUrlTests
    {
        private static string FreeUrl()
        {
            // Port 0 lets the system pick an unused port; the probe is stopped at once so the
            // listener can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static string Receive(Action<WebClient, string> send)
        {
            string url = FreeUrl();
            string received = null;
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            HttpListernerUrl listener = new HttpListernerUrl();
            // Either event sets the same signal, so the wait below ends on whichever comes first,
            // a received text or an error.
            listener.ReceiveEvent += text => { received = text; done.Set(); };
            listener.ExceptionEvent += ex => { error = ex; done.Set(); };
            listener.StartListen(url);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    send(client, url);
                }
                // The wait gives up after 5 s; a recorded error still fails the test even when the
                // wait succeeded.
                Assert.True(done.WaitOne(5000));
                Assert.Null(error);
                return received;
            }
            finally
            {
                listener.Dispose();
            }
        }

        [Fact]
        public void PhoneEventInTheQueryIsRaised()
        {
            // The text is escaped so that its characters, colon, at sign and bar survive in the
            // query; the listener is expected to unescape it.
            string text = Receive((client, url) => client.DownloadString(url + "?" + Uri.EscapeDataString("呼入sip:8001@127.0.0.1|12")));
            Assert.Equal("呼入sip:8001@127.0.0.1|12", text);
        }

        [Fact]
        public void PhoneEventInTheBodyIsRaised()
        {
            string text = Receive((client, url) => client.UploadString(url, "挂机sip:8002@127.0.0.1|13"));
            Assert.Equal("挂机sip:8002@127.0.0.1|13", text);
        }
    }
}
