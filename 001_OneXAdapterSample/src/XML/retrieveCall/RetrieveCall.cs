/*
 * Builds the RetrieveCall request body naming the held connection to bring back; a null
 * callToBeRetrieved writes an empty root.
 */
using System;
using System.Xml.Serialization;

namespace XML.retrieveCall
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("RetrieveCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class RetrieveCall
    {
        public ConnectionID callToBeRetrieved { get; set; }
    }
}
