/*
 * Maps the root QueuedEvent element with no members, so serializing gives an empty element and any
 * incoming child content is skipped.
 */
using System;
using System.Xml.Serialization;

namespace XML.Queued
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("QueuedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class QueuedEvent
    {

    }
}
