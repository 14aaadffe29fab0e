/*
 * Builds the ClearConnection request body; connectionToBeCleared is its one child element and is
 * omitted when null, leaving an empty root.
 */
using System;
using System.Xml.Serialization;

namespace XML.clearConnection
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("ClearConnection", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class ClearConnection
    {
        public ConnectionID connectionToBeCleared { get; set; }
    }
}
