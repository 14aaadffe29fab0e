using System;
using System.Xml.Serialization;

namespace XML.snapshot
{
    /// <summary>
    /// Single-member enum, so every snapshot typeOfNumber attribute is written as deviceNumber.
    /// </summary>
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public enum typeOfNumberEnum
    {
        deviceNumber
    }
}
