using System;
using System.Xml.Schema;
using System.Xml.Serialization;

/// <summary>
/// Maps root userLoginRequest with unqualified child elements for application name, user name,
/// password, version and subscription. Null properties are left out of the output.
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
[XmlRoot("userLoginRequest", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
public class userLoginRequest
{
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string applicationName { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string userName { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string userPassword { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string applicationVersion { get; set; }

    /// <summary>
    /// The subscription is written as a nested element; leaving it null sends a login with no event
    /// subscription element.
    /// </summary>
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public LoginSubscriptionRequest loginSubscriptionRequest { get; set; }
}
