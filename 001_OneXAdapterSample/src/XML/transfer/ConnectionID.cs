/*
 * Connection identifier for transfers: each string in Items becomes a callID element, and
 * non-string items fail serialization.
 */
using System;
using System.Xml.Serialization;

namespace XML.transfer
{
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ConnectionID
    {
        [XmlElement("callID", typeof(string))]
        public object[] Items { get; set; }
    }
}
