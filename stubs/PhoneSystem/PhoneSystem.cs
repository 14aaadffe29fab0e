// Stand-in of the phone system that 001_OneXAdapterSample talks to: a host that can't be had here. It
// serves on loopback the REST paths the library calls (session, heartbeat, snapshot, call control) and
// the WebSocket its login reply points to, keeps the calls set up through it between the logged-in
// users, and pushes the CSTA events those calls cause. It is not the phone system and does no media.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PhoneSystemStandIn
{
    public class PhoneSystem : IDisposable
    {
        static readonly XNamespace OpenApi = "http://openapi.common.avaya.com/";
        const string EventsPath = "/inyama/service/websocket";

        readonly TcpListener listener;
        readonly Dictionary<string, string> users;
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        readonly List<Call> calls = new List<Call>();
        readonly object sync = new object();
        int lastCallId;

        /// <summary>users: name to password; a numeric name is that extension's user.</summary>
        public PhoneSystem(int port, IDictionary<string, string> users)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.users = new Dictionary<string, string>(users);
        }

        public int Port { get; private set; }

        public void Start()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
            lock (sync)
            {
                foreach (Session session in sessions.Values)
                    session.Close();
                sessions.Clear();
            }
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                Request request = Request.Read(stream);
                if (request == null)
                {
                    client.Close();
                    return;
                }
                if (request.Header("Upgrade").Equals("websocket", StringComparison.OrdinalIgnoreCase))
                {
                    ServeEvents(client, stream, request);
                    return;
                }
                int status = 200;
                string body;
                lock (sync)
                {
                    body = Handle(request, ref status);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                string head = "HTTP/1.1 " + status + " " + (status == 200 ? "OK" : "Error") + "\r\nContent-Type: text/xml; charset=utf-8\r\n"
                    + "Content-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
                byte[] headBytes = Encoding.ASCII.GetBytes(head);
                stream.Write(headBytes, 0, headBytes.Length);
                stream.Write(bytes, 0, bytes.Length);
                client.Close();
            }
            catch (Exception)
            {
                client.Close();
            }
        }

        string Handle(Request request, ref int status)
        {
            XDocument doc = null;
            try
            {
                if (request.Body.Trim().StartsWith("<"))
                    doc = XDocument.Parse(request.Body);
            }
            catch (Exception)
            {
                status = 400;
                return "";
            }
            string route = request.Method + " " + request.Path;
            if (route == "POST /inyama/service/session")
                return Login(doc, ref status);
            if (route == "DELETE /inyama/service/session")
                return Logout(request, doc);
            Session session;
            if (!sessions.TryGetValue(request.Header("ClientSessionId"), out session))
            {
                status = 401;
                return CstaError("invalidClientSessionID");
            }
            switch (route)
            {
                case "POST /inyama/service/session/heartbeat":
                    return "";
                case "GET /inyama/service/snapshot":
                    return Snapshot(session);
                case "POST /inyama/service/callcontrol/makeCall":
                    return MakeCall(session, Text(doc, "calledDirectoryNumber"), ref status);
                case "POST /inyama/service/callcontrol/answerCall":
                    return Answer(session, CallId(doc, "callToBeAnswered"), ref status);
                case "POST /inyama/service/callcontrol/clearConnection":
                    return Clear(session, CallId(doc, "connectionToBeCleared"), ref status);
                case "POST /inyama/service/callcontrol/holdCall":
                    return HoldOrRetrieve(session, CallId(doc, "callToBeHeld"), true, ref status);
                case "POST /inyama/service/callcontrol/RetrieveCall":
                    return HoldOrRetrieve(session, CallId(doc, "callToBeRetrieved"), false, ref status);
                case "POST /inyama/service/callcontrol/transferCall":
                    return Transfer(session, CallId(doc, "heldCall"), CallId(doc, "activeCall"), ref status);
            }
            status = 404;
            return "";
        }

        string Login(XDocument doc, ref int status)
        {
            string name = Text(doc, "userName");
            string password;
            if (name.Length == 0 || !users.TryGetValue(name, out password) || password != Text(doc, "userPassword"))
            {
                status = 401;
                return LoginResponse(name);
            }
            Session session = new Session { Id = Guid.NewGuid().ToString("N"), UserName = name, Extension = name.All(char.IsDigit) ? name : "" };
            sessions[session.Id] = session;
            string events = "//127.0.0.1:" + Port + EventsPath;
            return LoginResponse(name,
                new XElement("applicationVersion", "1.0"),
                new XElement("clientSessionID", session.Id),
                new XElement("userExtension", session.Extension),
                new XElement("userSwitchDevice", "StandIn"),
                new XElement("webSocketWsUrl", "ws:" + events),
                new XElement("webSocketWssUrl", "wss:" + events));
        }

        /// <summary>The reply's root is in the REST schema's namespace, its members are unqualified.</summary>
        static string LoginResponse(string name, params XElement[] members)
        {
            return new XElement(OpenApi + "userLoginResponse", new XAttribute(XNamespace.Xmlns + "ns1", OpenApi),
                new XElement("userName", name), members).ToString();
        }

        /// <summary>The session named in the header, or else every session of the user in the body.</summary>
        string Logout(Request request, XDocument doc)
        {
            string id = request.Header("ClientSessionId");
            string name = Text(doc, "userName");
            string password;
            bool known = users.TryGetValue(name, out password) && password == Text(doc, "userPassword");
            foreach (Session session in sessions.Values.Where(s => s.Id == id || (id.Length == 0 && known && s.UserName == name)).ToList())
            {
                session.Close();
                sessions.Remove(session.Id);
            }
            return "";
        }

        string Snapshot(Session session)
        {
            return CstaEvents.E("SnapshotDeviceResponse", CstaEvents.E("crossRefIDorSnapshotData", CstaEvents.E("snapshotData",
                Connections(session.Extension).Select(c => CstaEvents.E("snapshotDeviceResponseInfo",
                    CstaEvents.E("connectionIdentifier", CstaEvents.E("callID", c.CallId), CstaEvents.E("deviceID", c.Device)),
                    CstaEvents.E("localConnectionState", c.State)))))).ToString();
        }

        /// <summary>
        /// A call in progress on the caller's extension is put on hold first. A number nobody is
        /// logged in on fails; the failed call stays until the caller clears it.
        /// </summary>
        string MakeCall(Session session, string called, ref int status)
        {
            if (session.IsMonitor || called.Length == 0)
            {
                status = 400;
                return CstaError("invalidCalledDeviceID");
            }
            foreach (Connection active in Connections(session.Extension).Where(c => c.State == "connected").ToList())
                HoldOrRetrieve(session, active.CallId, true, ref status);
            Call call = new Call { Calling = session.Extension, Called = called };
            Connection caller = new Connection { Device = session.Extension, CallId = (++lastCallId).ToString(), State = "connected" };
            call.Parties.Add(caller);
            calls.Add(call);
            if (called == session.Extension || !sessions.Values.Any(s => s.Extension == called))
            {
                caller.State = "fail";
                Notify(call, c => CstaEvents.Failed(c, call, called));
            }
            else
            {
                call.Parties.Add(new Connection { Device = called, CallId = caller.CallId, State = "alerting" });
                Notify(call, c => CstaEvents.Delivered(c, call, called));
            }
            return CstaEvents.E("MakeCallResponse", CstaEvents.E("callingDevice",
                CstaEvents.E("callID", caller.CallId), CstaEvents.E("deviceID", caller.Device))).ToString();
        }

        string Answer(Session session, string callId, ref int status)
        {
            Connection answering = Find(session, callId, "alerting", ref status);
            if (answering == null)
                return CstaError("invalidConnectionID");
            answering.State = "connected";
            Call call = CallOf(answering);
            Notify(call, c => CstaEvents.Established(c, call, answering.Device));
            return CstaEvents.E("AnswerCallResponse").ToString();
        }

        string Clear(Session session, string callId, ref int status)
        {
            Connection releasing = Find(session, callId, null, ref status);
            if (releasing == null)
                return CstaError("invalidConnectionID");
            Call call = CallOf(releasing);
            Notify(call, c => CstaEvents.Cleared(c, releasing.Device));
            calls.Remove(call);
            return CstaEvents.E("ClearConnectionResponse").ToString();
        }

        string HoldOrRetrieve(Session session, string callId, bool hold, ref int status)
        {
            Connection party = Find(session, callId, hold ? "connected" : "hold", ref status);
            if (party == null)
                return CstaError("invalidConnectionID");
            party.State = hold ? "hold" : "connected";
            if (hold)
                Notify(CallOf(party), c => CstaEvents.Held(c, party.Device));
            else
                Notify(CallOf(party), c => CstaEvents.Retrieved(c, party.Device));
            return CstaEvents.E(hold ? "HoldCallResponse" : "RetrieveCallResponse").ToString();
        }

        /// <summary>
        /// Joins the other party of the held call with the other party of the active call and takes
        /// the transferring extension out of both: it sees both calls cleared; the two others see
        /// their call cleared by it and then established with each other.
        /// </summary>
        string Transfer(Session session, string heldId, string activeId, ref int status)
        {
            Connection held = Find(session, heldId, "hold", ref status);
            Connection active = Find(session, activeId, "connected", ref status);
            Connection first = held == null ? null : CallOf(held).Other(held);
            Connection second = active == null ? null : CallOf(active).Other(active);
            if (first == null || second == null || second.State != "connected")
            {
                status = 404;
                return CstaError("invalidConnectionID");
            }
            foreach (Connection leg in new[] { held, active })
            {
                Call call = CallOf(leg);
                Notify(call, c => CstaEvents.Cleared(c, session.Extension));
                calls.Remove(call);
            }
            Call joined = new Call { Calling = first.Device, Called = second.Device };
            joined.Parties.Add(first);
            joined.Parties.Add(second);
            calls.Add(joined);
            foreach (Connection party in joined.Parties)
            {
                Call view = new Call { Calling = party.Device, Called = joined.Other(party).Device };
                view.Parties.AddRange(joined.Parties);
                Push(party.Device, CstaEvents.Established(party, view, second.Device), party == first);
            }
            return CstaEvents.E("TransferCallResponse").ToString();
        }

        /// <summary>Each party gets the event as its own connection sees it; monitors get the first party's.</summary>
        void Notify(Call call, Func<Connection, XElement> build)
        {
            for (int i = 0; i < call.Parties.Count; i++)
                Push(call.Parties[i].Device, build(call.Parties[i]), i == 0);
        }

        void Push(string device, XElement ev, bool toMonitors)
        {
            string text = CstaEvents.Prefixed(ev);
            foreach (Session session in sessions.Values.Where(s => s.Extension == device || (toMonitors && s.IsMonitor)))
                session.Push(text);
        }

        IEnumerable<Connection> Connections(string device)
        {
            return calls.SelectMany(c => c.Parties).Where(c => c.Device == device);
        }

        Call CallOf(Connection connection)
        {
            return calls.First(c => c.Parties.Contains(connection));
        }

        Connection Find(Session session, string callId, string state, ref int status)
        {
            Connection found = Connections(session.Extension).FirstOrDefault(c => c.CallId == callId && (state == null || c.State == state));
            if (found == null)
                status = 404;
            return found;
        }

        void ServeEvents(TcpClient client, NetworkStream stream, Request request)
        {
            // The client sends its session ID as the key (the header line reads "Sec-WebSocket-Key: : <id>").
            string key = request.Header("Sec-WebSocket-Key");
            string id = key.TrimStart(':', ' ');
            Session session;
            lock (sync)
            {
                sessions.TryGetValue(id, out session);
            }
            if (session == null || request.Path != EventsPath)
            {
                byte[] refused = Encoding.ASCII.GetBytes("HTTP/1.1 401 Unauthorized\r\nConnection: close\r\n\r\n");
                stream.Write(refused, 0, refused.Length);
                client.Close();
                return;
            }
            string accept;
            using (SHA1 sha1 = SHA1.Create())
            {
                accept = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            }
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
            stream.Write(head, 0, head.Length);
            session.Attach(client);
            // Client frames (its heartbeats) are read and dropped until it closes.
            while (ReadFrame(stream))
            {
            }
            session.Detach(client);
        }

        /// <summary>Reads one masked client frame; false on a close frame or the end of the stream.</summary>
        static bool ReadFrame(Stream stream)
        {
            byte[] header = ReadExactly(stream, 2);
            // A close frame ends the connection here without a close frame sent back, and a ping
            // frame is read and dropped like any other frame with no pong; a WebSocket server
            // following RFC 6455 answers both.
            if (header == null || (header[0] & 0x0F) == 0x8)
                return false;
            long length = header[1] & 0x7F;
            int extra = length == 126 ? 2 : length == 127 ? 8 : 0;
            byte[] ext = ReadExactly(stream, extra);
            if (ext == null)
                return false;
            if (extra > 0)
                length = ext.Aggregate(0L, (n, b) => (n << 8) | b);
            return ReadExactly(stream, ((header[1] & 0x80) != 0 ? 4 : 0) + (int)length) != null;
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            try
            {
                while (read < count)
                {
                    int got = stream.Read(buffer, read, count - read);
                    if (got <= 0)
                        return null;
                    read += got;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return buffer;
        }

        static string Text(XDocument doc, string localName)
        {
            XElement element = doc == null ? null : doc.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
            return element == null ? "" : element.Value.Trim();
        }

        static string CallId(XDocument doc, string parent)
        {
            XElement element = doc == null ? null : doc.Descendants().FirstOrDefault(e => e.Name.LocalName == parent);
            XElement callId = element == null ? null : element.Descendants().FirstOrDefault(e => e.Name.LocalName == "callID");
            return callId == null ? "" : callId.Value.Trim();
        }

        static string CstaError(string operation)
        {
            return CstaEvents.E("CSTAErrorCode", CstaEvents.E("operation", operation)).ToString();
        }
    }
}
