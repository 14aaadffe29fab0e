using System;
using System.Xml.Serialization;

/// <summary>
/// Maps the root additionalCallInfo element, which carries caller-name details for the called and
/// calling parties; a null party is omitted.
/// </summary>
[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
[XmlRoot("additionalCallInfo", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
public class additionalCallInfo
{
    public partyInfo calledPartyInfo { get; set; }

    public partyInfo callingPartyInfo { get; set; }
}
