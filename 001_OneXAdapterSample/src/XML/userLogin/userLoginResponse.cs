using System;
using System.Xml.Serialization;

namespace XML.userLogin
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
    [XmlRoot("userLoginResponse", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
    public class userLoginResponse
    {
        public string applicationVersion { get; set; }

        public string clientSessionID { get; set; }

        public string userExtension { get; set; }

        public string userSwitchDevice { get; set; }

        public userLoginResponseLoginFailureCode loginFailureCode { get; set; }

        public string webSocketWsUrl { get; set; }

        public string webSocketWssUrl { get; set; }
    }
}
