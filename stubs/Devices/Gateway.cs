/*
 * Answers each request through Answer, which splits the form body into fields, refuses a wrong
 * path or password, and builds the XML reply. Status values are rebuilt on every request from the
 * extension list and the call start times, so the seconds field grows between polls. Tell changes
 * those same collections from standard input under a lock on the extension list, which Answer also
 * takes, and adds an unknown extension as IPEXT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Devices
{
    /// <summary>
    /// Stand-in for the gateway whose status the consoles poll (POST /xml, form body method=...&amp;pass=...):
    /// gw.config.get&amp;id=4020 gives item 4020 = "group/line" (the line id told by "line"); gw.status.get with that
    /// line_id gives one &lt;value&gt; per extension: "IPEXT/i/ext/idle/-/-" (6 fields) or, in a call,
    /// "IPEXT/i/ext/talking/number/out/HH:mm:ss/seconds" (8 fields), and "FXS/i/ext/-/-/0|1/-/-" (field 5: 0 idle).
    /// The extensions are those given ("ipext", "fxs") or told.
    /// Told on standard input: "call EXT [NUMBER [SECONDS]]" (EXT is in a call with NUMBER, started now or SECONDS
    /// ago), "idle EXT" (the call ends).
    /// </summary>
    public class Gateway : IDevice
    {
        private readonly int port;

        private readonly string password, line;

        /// <summary>
        /// Extension -> "IPEXT" or "FXS", in the order given.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> extensions = new List<KeyValuePair<string, string>>();

        private readonly Dictionary<string, DateTime> callStarts = new Dictionary<string, DateTime>();

        private readonly Dictionary<string, string> callNumbers = new Dictionary<string, string>();

        public Gateway(Dictionary<string, string> settings)
        {
            port = int.Parse(Program.Setting(settings, "port", "9104"));
            password = Program.Setting(settings, "pass", "admin");
            line = Program.Setting(settings, "line", "1");
            foreach (string type in new[] { "ipext", "fxs" })
            {
                foreach (string ext in Program.Setting(settings, type, "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    extensions.Add(new KeyValuePair<string, string>(ext, type.ToUpper()));
                }
            }
        }

        public void Start()
        {
            new HttpServer(port, "text/xml", Serve).Start();
            Program.Log("gateway listening on 127.0.0.1:" + port);
        }

        private string Serve(string method, string target, Dictionary<string, string> headers, string body, out int status)
        {
            Program.Log("received " + method + " " + target + " " + body.TrimEnd());
            string xml = Answer(method == "POST" && target == "/xml", body);
            Program.Log("answered " + xml);
            status = 200;
            return xml;
        }

        private string Answer(bool isXmlPath, string form)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in form.Split('&'))
            {
                string[] nameValue = pair.Split(new[] { '=' }, 2);
                fields[nameValue[0]] = nameValue.Length > 1 ? Uri.UnescapeDataString(nameValue[1]) : "";
            }
            string method;
            fields.TryGetValue("method", out method);
            string text = "<?xml version=\"1.0\" encoding=\"utf-8\"?><response>{0}</response>";
            string pass;
            if (!isXmlPath || !fields.TryGetValue("pass", out pass) || pass != password)
            {
                return string.Format(text, "<result>refused</result>");
            }
            if (method == "gw.config.get" && fields.ContainsKey("id"))
            {
                string value = fields["id"] == "4020" ? "0/" + line : "";
                return string.Format(text, "<item id=\"" + fields["id"] + "\"><value>" + value + "</value></item>");
            }
            if (method == "gw.status.get" && fields.ContainsKey("line_id") && fields["line_id"] == line)
            {
                StringBuilder items = new StringBuilder();
                lock (extensions)
                {
                    for (int i = 0; i < extensions.Count; i++)
                    {
                        string ext = extensions[i].Key;
                        bool inCall = callStarts.ContainsKey(ext);
                        string value;
                        if (extensions[i].Value == "FXS")
                        {
                            value = string.Format("FXS/{0}/{1}/-/-/{2}/-/-", i, ext, inCall ? "1" : "0");
                        }
                        else if (inCall)
                        {
                            value = string.Format("IPEXT/{0}/{1}/talking/{2}/out/{3:HH:mm:ss}/{4}", i, ext, callNumbers[ext], callStarts[ext], (int)(DateTime.Now - callStarts[ext]).TotalSeconds);
                        }
                        else
                        {
                            value = string.Format("IPEXT/{0}/{1}/idle/-/-", i, ext);
                        }
                        items.Append("<item><value>" + value + "</value></item>");
                    }
                }
                return string.Format(text, items);
            }
            return string.Format(text, "<result>unknown request</result>");
        }

        public void Tell(string[] words)
        {
            if (words.Length < 2)
            {
                return;
            }
            lock (extensions)
            {
                if (!extensions.Any(e => e.Key == words[1]))
                {
                    extensions.Add(new KeyValuePair<string, string>(words[1], "IPEXT"));
                }
                if (words[0] == "call")
                {
                    callStarts[words[1]] = DateTime.Now.AddSeconds(words.Length > 3 ? -int.Parse(words[3]) : 0);
                    callNumbers[words[1]] = words.Length > 2 ? words[2] : "-";
                }
                else if (words[0] == "idle")
                {
                    callStarts.Remove(words[1]);
                    callNumbers.Remove(words[1]);
                }
            }
        }
    }
}
