using System;
using System.Xml.Serialization;

[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
[XmlRoot("userLoginRequest", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
public class userLoginRequest
{
    public string applicationName { get; set; }

    public string userName { get; set; }

    public string userPassword { get; set; }

    public string applicationVersion { get; set; }

    public LoginSubscriptionRequest loginSubscriptionRequest { get; set; }
}
