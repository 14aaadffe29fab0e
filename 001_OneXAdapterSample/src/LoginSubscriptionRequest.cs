/*
 * Login subscription body: one unqualified eventTypes element per array entry, then httpMethod,
 * which XmlSerializer writes only while httpMethodSpecified is true.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class LoginSubscriptionRequest
{
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public EventType[] eventTypes { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public HttpMethod httpMethod { get; set; }

    [XmlIgnore]
    public bool httpMethodSpecified { get; set; }
}
