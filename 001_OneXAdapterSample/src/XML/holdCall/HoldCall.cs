/*
 * Builds the HoldCall request body around a single connection; a null callToBeHeld writes HoldCall
 * with no child element.
 */
using System;
using System.Xml.Serialization;

namespace XML.holdCall
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("HoldCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class HoldCall
    {
        public ConnectionID callToBeHeld { get; set; }
    }
}
