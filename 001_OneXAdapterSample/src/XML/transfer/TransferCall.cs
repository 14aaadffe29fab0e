/*
 * Builds the TransferCall request body from two connections. heldCall is written before
 * activeCall, following declaration order, and either one is omitted when null.
 */
using System;
using System.Xml.Serialization;

namespace XML.transfer
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("TransferCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class TransferCall
    {
        public ConnectionID heldCall { get; set; }

        public ConnectionID activeCall { get; set; }
    }
}
