/*
 * Keeps a list of calls and a buffer of dialled digits, and both the HTTP handler Serve and Tell
 * change them under a lock on that list, so key presses and console commands never interleave.
 * Press looks up the talking and ringing calls once and then picks a branch by key. Dial, Change
 * and End update a call and queue an event text through Post. Post only adds to a blocking queue,
 * and the background SendEvents thread sends those one request at a time, so a slow or failed
 * delivery is logged and never holds the lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace Devices
{
    /// <summary>
    /// Stand-in for the console's desk phone: takes the key presses of its Action URI
    /// (GET /servlet?key=K with Basic auth user/pass), records them, and, as the phone would, posts the matching
    /// call events to the console's phone-event listener (GET listener?&lt;event&gt;), each as
    /// "&lt;keyword&gt;sip:&lt;number&gt;@127.0.0.1|&lt;call id&gt;" with the keywords 摘机, 挂机, 挂断电话, 已建立通话,
    /// 未接来电, 外呼, 呼入, 保持, 取消保持.
    /// Keys: digits * # (dial, or tones in a call), OK / POUND / ENTER (send the dialled number), ENTER (answer),
    /// CALLEND (end the call), HOLD:id, UNHOLD:id, number=N&amp;outgoing_uri=... (call N), F3 (new line), several
    /// joined by ';'; others are only recorded.
    /// Told on standard input: "ring N" (N calls in), "answer" (the called party answers), "hangup [N]" (the other
    /// party hangs up; while ringing that is a missed call), "calls".
    /// </summary>
    public class DeskPhone : IDevice
    {
        private const string Host = "127.0.0.1";

        private readonly int port;

        private readonly string listenerUrl, extension, authorization;

        private readonly List<PhoneCall> calls = new List<PhoneCall>();

        private readonly StringBuilder dialled = new StringBuilder();

        private readonly BlockingCollection<string> events = new BlockingCollection<string>();

        private int lastId;

        public DeskPhone(Dictionary<string, string> settings)
        {
            port = int.Parse(Program.Setting(settings, "port", "9101"));
            listenerUrl = Program.Setting(settings, "listener", "http://127.0.0.1:39671/");
            extension = Program.Setting(settings, "ext", "8001");
            authorization = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(Program.Setting(settings, "user", "admin") + ":" + Program.Setting(settings, "pass", "admin")));
        }

        public void Start()
        {
            new HttpServer(port, "text/html", Serve).Start();
            new Thread(SendEvents) { IsBackground = true }.Start();
            Program.Log("phone " + extension + " listening on 127.0.0.1:" + port + ", events to " + listenerUrl);
        }

        private string Serve(string method, string target, Dictionary<string, string> headers, string body, out int status)
        {
            string auth;
            headers.TryGetValue("Authorization", out auth);
            if (auth != authorization)
            {
                Program.Log("refused (wrong user or password) " + target);
                status = 401;
                return "Unauthorized";
            }
            if (!target.StartsWith("/servlet?"))
            {
                status = 404;
                return "Not Found";
            }
            int index = target.IndexOf("key=");
            string keys = index < 0 ? "" : Uri.UnescapeDataString(target.Substring(index + 4));
            lock (calls)
            {
                foreach (string key in keys.StartsWith("number=") ? new[] { keys } : keys.Split(';'))
                {
                    Program.Log("key " + key);
                    Press(key);
                }
            }
            status = 200;
            return "OK";
        }

        private void Press(string key)
        {
            PhoneCall talking = calls.Find(c => c.State == "talking");
            PhoneCall ringing = calls.Find(c => c.State == "ringing");
            if (key.StartsWith("number="))
            {
                Dial(key.Substring(7).Split('&')[0]);
            }
            else if (key == "ENTER" && ringing != null)
            {
                if (talking != null)
                {
                    Change(talking, "held", "保持");
                }
                Change(ringing, "talking", "已建立通话");
            }
            else if (key == "OK" || key == "ENTER" || (key == "POUND" && talking == null))
            {
                if (dialled.Length > 0)
                {
                    Dial(dialled.ToString());
                }
            }
            else if (key == "CALLEND")
            {
                PhoneCall call = talking ?? ringing ?? calls.Find(c => c.State == "dialing");
                if (call != null)
                {
                    End(call, "挂断电话");
                }
                dialled.Clear();
            }
            else if (key.StartsWith("HOLD:") || key.StartsWith("UNHOLD:"))
            {
                string id = key.Substring(key.IndexOf(':') + 1);
                PhoneCall call = calls.Find(c => c.Id.ToString() == id);
                if (call != null && key.StartsWith("HOLD:") && call.State == "talking")
                {
                    Change(call, "held", "保持");
                }
                else if (call != null && key.StartsWith("UNHOLD:") && call.State == "held")
                {
                    if (talking != null)
                    {
                        Change(talking, "held", "保持");
                    }
                    Change(call, "talking", "取消保持");
                }
            }
            else if (key == "F3")
            {
                dialled.Clear();
            }
            else if (key == "POUND" || (key.Length == 1 && "0123456789*#,".Contains(key)))
            {
                if (talking != null)
                {
                    Program.Log("tone " + (key == "POUND" ? "#" : key) + " to " + talking.Number);
                }
                else if (key != ",")
                {
                    if (dialled.Length == 0 && calls.Count == 0)
                    {
                        Post("摘机", extension, lastId + 1);
                    }
                    dialled.Append(key);
                }
            }
        }

        /// <summary>
        /// Calls the number; a call in progress is held first.
        /// </summary>
        private void Dial(string number)
        {
            PhoneCall talking = calls.Find(c => c.State == "talking");
            if (talking != null)
            {
                Change(talking, "held", "保持");
            }
            PhoneCall call = new PhoneCall { Id = ++lastId, Number = number, State = "dialing" };
            calls.Add(call);
            dialled.Clear();
            Post("外呼", number, call.Id);
        }

        private void Change(PhoneCall call, string state, string keyword)
        {
            call.State = state;
            Post(keyword, call.Number, call.Id);
        }

        private void End(PhoneCall call, string keyword)
        {
            calls.Remove(call);
            Post(keyword, call.Number, call.Id);
            if (calls.Count == 0)
            {
                Post("挂机", extension, call.Id);
            }
        }

        public void Tell(string[] words)
        {
            lock (calls)
            {
                PhoneCall call;
                switch (words[0])
                {
                    case "ring":
                        call = new PhoneCall { Id = ++lastId, Number = words[1], State = "ringing" };
                        calls.Add(call);
                        Post("呼入", call.Number, call.Id);
                        break;
                    case "answer":
                        call = calls.Find(c => c.State == "dialing");
                        if (call != null)
                        {
                            Change(call, "talking", "已建立通话");
                        }
                        break;
                    case "hangup":
                        call = words.Length > 1 ? calls.Find(c => c.Number == words[1]) : calls.Find(c => c.State == "talking") ?? calls.Find(c => c.State != "held");
                        if (call != null)
                        {
                            End(call, call.State == "ringing" ? "未接来电" : "挂断电话");
                        }
                        break;
                    case "calls":
                        calls.ForEach(c => Program.Log("call " + c.Id + " " + c.Number + " " + c.State));
                        break;
                }
            }
        }

        private void Post(string keyword, string number, int callId)
        {
            events.Add(keyword + "sip:" + number + "@" + Host + "|" + callId);
        }

        /// <summary>
        /// Posts the events one after another, in the order they happened.
        /// </summary>
        private void SendEvents()
        {
            foreach (string text in events.GetConsumingEnumerable())
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(listenerUrl + "?" + Uri.EscapeDataString(text));
                    request.Timeout = 5000;
                    request.GetResponse().Close();
                    Program.Log("event " + text);
                }
                catch (Exception ex)
                {
                    Program.Log("event " + text + " not delivered: " + ex.Message);
                }
            }
        }
    }
}
