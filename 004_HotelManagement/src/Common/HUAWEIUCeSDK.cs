using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using TELSALIA.LogLib;

namespace HotelManagement.Common
{
    /// <summary>
    /// Client of the Huawei UC server (HTTP, JSON) at IPAddressPort: logs in, reads the extensions' states
    /// (PhoneStateModel) and runs the dispatcher's conferences (AttModel). Each request is a POST of a JSON
    /// object that carries the session token from Initialization; a reply whose resultCode is not "0" is a
    /// failure. Failures are logged and give false, null or an empty list.
    /// </summary>
    public class HUAWEIUCeSDK
    {
        public string LoginName { get; set; }

        public string DispatcherNum { get; set; }

        public string VersionNumber { get; set; }

        /// <summary>
        /// The server, "host:port".
        /// </summary>
        public string IPAddressPort { get; set; }

        public string UserName { get; set; }

        public string PassWord { get; set; }

        public string GwIp { get; set; }

        public string AccountId { get; set; }

        public string IpAddressOM { get; set; }

        public string PortOM { get; set; }

        private string token;

        /// <summary>
        /// Logs in; the session token is kept for the requests that follow.
        /// </summary>
        public void Initialization()
        {
            AttModel reply = Post<AttModel>("login", new
            {
                loginName = LoginName,
                userName = UserName,
                passWord = PassWord,
                versionNumber = VersionNumber,
                accountId = AccountId,
                gwIp = GwIp
            });
            token = reply == null ? null : reply.resultContext;
        }

        /// <summary>
        /// The numbers among these that are in a call (state "1").
        /// </summary>
        public List<string> GetPhoneStatus(List<string> numbers)
        {
            PhoneStateModel reply = Post<PhoneStateModel>("phoneState", new { token, gwIp = GwIp, numbers });
            if (reply == null || reply.phoneStateList == null)
            {
                return new List<string>();
            }
            return reply.phoneStateList.Where(p => p.state == "1").Select(p => p.number).ToList();
        }

        /// <summary>
        /// The state of one number: "0" idle, "1" in a call; "" when it can't be had.
        /// </summary>
        public string GetPhoneStatus(string number)
        {
            PhoneStateModel reply = Post<PhoneStateModel>("phoneState", new { token, gwIp = GwIp, numbers = new[] { number } });
            if (reply == null || reply.phoneStateList == null || reply.phoneStateList.Length == 0)
            {
                return "";
            }
            return reply.phoneStateList[0].state;
        }

        /// <summary>
        /// The members of the conference; null when it has ended (or can't be read).
        /// </summary>
        public Attendences[] GetAttendee(string confId)
        {
            AttModel reply = Post<AttModel>("conference/query", new { token, confId });
            if (reply == null || reply.body == null)
            {
                return null;
            }
            return reply.body.attendences ?? new Attendences[0];
        }

        /// <summary>
        /// Starts a conference of the dispatcher with these numbers; confId is the new conference's id.
        /// </summary>
        public bool Exhale(List<string> numbers, out string confId)
        {
            AttModel reply = Post<AttModel>("conference/create", new { token, chairman = DispatcherNum, numbers });
            confId = reply == null ? "" : reply.resultContext;
            return reply != null;
        }

        /// <summary>
        /// Calls these numbers into the conference.
        /// </summary>
        public bool Insist(List<string> numbers, string confId)
        {
            return Post<AttModel>("conference/invite", new { token, confId, numbers }) != null;
        }

        /// <summary>
        /// Drops the number from the conference.
        /// </summary>
        public bool Demolitions(string number, string confId)
        {
            return Post<AttModel>("conference/remove", new { token, confId, number }) != null;
        }

        /// <summary>
        /// mute "0" silences the number in the conference, "1" lets it speak again.
        /// </summary>
        public bool Mute(string number, string mute, string confId)
        {
            return Post<AttModel>("conference/mute", new { token, confId, number, mute }) != null;
        }

        /// <summary>
        /// Posts the request as JSON to http://IPAddressPort/uc/&lt;path&gt;; the reply, or null on a failure.
        /// </summary>
        private T Post<T>(string path, object request) where T : class
        {
            try
            {
                HttpWebRequest web = (HttpWebRequest)WebRequest.Create("http://" + IPAddressPort + "/uc/" + path);
                web.Method = "POST";
                web.ContentType = "application/json;charset=UTF-8";
                web.Timeout = 5000;
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request));
                using (Stream stream = web.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                string text;
                using (WebResponse response = web.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                // Every reply starts with resultCode and resultContext.
                if (JsonConvert.DeserializeObject<AttModel>(text).resultCode != "0")
                {
                    LogWriter.Log.Error("华为UC " + path + " 失败：" + text);
                    return null;
                }
                return JsonConvert.DeserializeObject<T>(text);
            }
            catch (Exception ex)
            {
                LogWriter.Log.Error("华为UC " + path + " 出错：" + ex.Message);
                return null;
            }
        }
    }
}
