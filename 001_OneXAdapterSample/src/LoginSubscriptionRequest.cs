using System;
using System.Xml.Serialization;

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class LoginSubscriptionRequest
{
    public EventType[] eventTypes { get; set; }

    public HttpMethod httpMethod { get; set; }

    [XmlIgnore]
    public bool httpMethodSpecified { get; set; }
}
