/*
 * A logic-free bag of auto-properties for the result of a login, such as the session id and the
 * wss and ws URLs, the two schemes WebSocket accepts.
 */
using System;

namespace OneXAdapterSample
{
    public class LoginResponseDetails
    {
        public string sessionId { get; set; }
        public string serverVersion { get; set; }
        public userLoginResponseLoginFailureCode loginFailureCode { get; set; }
        public string webSocketWssUrl { get; set; }
        public string webSocketWsUrl { get; set; }
        public String serverResponse { get; set; }
        public Boolean isLoggedIn { get; set; }
        public string userExtension { get; set; }
        public string switchDevice { get; set; }
    }
}
