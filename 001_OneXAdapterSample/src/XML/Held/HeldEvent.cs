/*
 * Maps the root HeldEvent message, whose only content is the held connection; a null
 * heldConnection yields an empty HeldEvent element.
 */
using System;
using System.Xml.Serialization;

namespace XML.Held
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("HeldEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class HeldEvent
    {
        public ConnectionID heldConnection { get; set; }
    }
}
