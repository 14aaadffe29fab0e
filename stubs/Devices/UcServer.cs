/*
 * Each request arrives through HttpServer, has its "/uc/" prefix stripped and its body parsed as
 * JSON, and is answered inside a lock on conferences. Tell takes the same lock, so numbers and
 * conferences changed on standard input never interleave with a request. A body that fails to
 * parse, or a missing field that throws, becomes resultCode "400", while the HTTP status stays
 * 200. Tokens from login are kept until the process ends. Conference ids count up from 1001. A
 * number counts as in a call while any conference holds it with a status other than 2, including a
 * conference that was muted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Devices
{
    /// <summary>
    /// Stand-in for the Huawei UC server of the office console's HUAWEIUCeSDK: JSON over HTTP,
    /// POST /uc/&lt;request&gt; with a JSON object, each reply {"resultCode": "0" (else a failure), "resultContext", ...}.
    /// login (checks user/pass when they were given) gives a token in resultContext that the other requests carry;
    /// phoneState {numbers} gives phoneStateList [{number, state "0"/"1", gwIp, subPbx}] (a number is in a call
    /// when told busy or while it is in a conference); conference/create {chairman, numbers} gives the new id in
    /// resultContext; conference/query {confId} gives body {num, attendences [{cee, status, auth, time}]};
    /// conference/invite {confId, numbers}, conference/remove {confId, number} (status 2, left),
    /// conference/mute {confId, number, mute "0" mutes (status 3) / "1" speaks (status 1)}.
    /// Told on standard input: "busy N", "idle N", "leave CONF N" (N leaves), "end CONF" (the conference ends),
    /// "confs".
    /// </summary>
    public class UcServer : IDevice
    {
        private readonly int port;

        private readonly string user, password;

        private readonly HashSet<string> tokens = new HashSet<string>();

        private readonly HashSet<string> busy = new HashSet<string>();

        private readonly Dictionary<string, List<ConferenceMember>> conferences = new Dictionary<string, List<ConferenceMember>>();

        private int lastConference = 1000;

        public UcServer(Dictionary<string, string> settings)
        {
            port = int.Parse(Program.Setting(settings, "port", "9103"));
            user = Program.Setting(settings, "user", null);
            password = Program.Setting(settings, "pass", null);
        }

        public void Start()
        {
            new HttpServer(port, "application/json;charset=UTF-8", Serve).Start();
            Program.Log("uc server listening on 127.0.0.1:" + port);
        }

        private string Serve(string method, string target, Dictionary<string, string> headers, string body, out int status)
        {
            string path = target.StartsWith("/uc/") ? target.Substring(4) : target;
            Program.Log("received " + path + " " + body);
            object reply;
            try
            {
                lock (conferences)
                {
                    reply = Answer(path, JObject.Parse(body));
                }
            }
            catch (Exception ex)
            {
                reply = Result("400", ex.Message);
            }
            string json = JsonConvert.SerializeObject(reply);
            Program.Log("answered " + json);
            status = 200;
            return json;
        }

        private object Answer(string path, JObject request)
        {
            if (path == "login")
            {
                if (user != null && ((string)request["userName"] != user || (string)request["passWord"] != password))
                {
                    return Result("1", "wrong user or password");
                }
                string token = Guid.NewGuid().ToString("N");
                tokens.Add(token);
                return Result("0", token);
            }
            if (!tokens.Contains((string)request["token"] ?? ""))
            {
                return Result("401", "not logged in");
            }
            if (path == "phoneState")
            {
                return new
                {
                    resultCode = "0",
                    resultContext = "",
                    phoneStateList = request["numbers"].Select(n => new { gwIp = (string)request["gwIp"], number = (string)n, state = InCall((string)n) ? "1" : "0", subPbx = "" })
                };
            }
            if (path == "conference/create")
            {
                string confId = (++lastConference).ToString();
                conferences[confId] = new List<ConferenceMember>();
                Join(confId, (string)request["chairman"], "chairman");
                foreach (JToken number in request["numbers"])
                {
                    Join(confId, (string)number, "normal");
                }
                return Result("0", confId);
            }
            List<ConferenceMember> members;
            if (!conferences.TryGetValue((string)request["confId"] ?? "", out members))
            {
                return Result("404", "no such conference");
            }
            switch (path)
            {
                case "conference/query":
                    return new { resultCode = "0", resultContext = "", body = new { num = members.Count.ToString(), attendences = members } };
                case "conference/invite":
                    foreach (JToken number in request["numbers"])
                    {
                        Join((string)request["confId"], (string)number, "normal");
                    }
                    return Result("0", "");
                case "conference/remove":
                case "conference/mute":
                    ConferenceMember member = members.Find(m => m.cee == (string)request["number"]);
                    if (member == null)
                    {
                        return Result("404", "no such member");
                    }
                    member.status = path == "conference/remove" ? "2" : (string)request["mute"] == "0" ? "3" : "1";
                    return Result("0", "");
            }
            return Result("404", "unknown request");
        }

        private static object Result(string code, string context)
        {
            return new { resultCode = code, resultContext = context };
        }

        /// <summary>
        /// The number joins (or joins again); an empty number (no chairman) is left out.
        /// </summary>
        private void Join(string confId, string number, string auth)
        {
            if (string.IsNullOrEmpty(number))
            {
                return;
            }
            List<ConferenceMember> members = conferences[confId];
            ConferenceMember member = members.Find(m => m.cee == number);
            if (member == null)
            {
                member = new ConferenceMember { cee = number, auth = auth };
                members.Add(member);
            }
            member.status = "1";
            member.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private bool InCall(string number)
        {
            return busy.Contains(number) || conferences.Values.Any(ms => ms.Any(m => m.cee == number && m.status != "2"));
        }

        public void Tell(string[] words)
        {
            lock (conferences)
            {
                List<ConferenceMember> members;
                switch (words[0])
                {
                    case "busy":
                        busy.Add(words[1]);
                        break;
                    case "idle":
                        busy.Remove(words[1]);
                        break;
                    case "leave":
                        if (conferences.TryGetValue(words[1], out members))
                        {
                            members.Where(m => m.cee == words[2]).ToList().ForEach(m => m.status = "2");
                        }
                        break;
                    case "end":
                        conferences.Remove(words[1]);
                        break;
                    case "confs":
                        foreach (KeyValuePair<string, List<ConferenceMember>> conference in conferences)
                        {
                            Program.Log("conference " + conference.Key + ": " + string.Join(", ", conference.Value.Select(m => m.cee + " " + m.status)));
                        }
                        break;
                }
            }
        }
    }
}
