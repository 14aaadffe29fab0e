using System;
using System.Xml.Serialization;

/// <summary>
/// Holds one party's callerName, written as a child element.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class partyInfo
{
    public string callerName { get; set; }
}
