using System;
using System.Xml.Serialization;

namespace XML.userLogin
{
    [Serializable]
    [XmlType(Namespace = "http://openapi.common.avaya.com/")]
    public class LoginSubscriptionRequest
    {
        public EventType[] eventTypes { get; set; }

        public HttpMethod httpMethod { get; set; }

        [XmlIgnore]
        public bool httpMethodSpecified { get; set; }
    }
}
