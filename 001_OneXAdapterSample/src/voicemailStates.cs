using System;
using System.Xml.Serialization;

/// <summary>
/// Has no members; it maps to an empty element.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class voicemailStates
{

}
