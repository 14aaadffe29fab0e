/*
 * Maps the root RetrievedEvent message carrying only the retrieved connection; when
 * retrievedConnection is null the element is written with no children.
 */
using System;
using System.Xml.Serialization;

namespace XML.Retrieved
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("RetrievedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class RetrievedEvent
    {
        public ConnectionID retrievedConnection { get; set; }
    }
}
