/*
 * Auto-properties only; RESTRequest.Send builds its URL from Server, Port and Secure, where true
 * selects https.
 */
using System;

namespace OneXAdapterSample
{
    public class ServerSettings
    {
		public String Server { get; set; }
		public String Port { get; set; }
        public bool Secure { get; set; }
        public String UserId { get; set; }
        public String Password { get; set; }
        public String AppVersion { get; set; }
    }
}
