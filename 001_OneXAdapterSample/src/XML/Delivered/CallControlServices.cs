/*
 * answerCall is read as an xs:boolean, so only true, false, 1 or 0 parse.
 */
using System;
using System.Xml.Serialization;

namespace XML.Delivered
{
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallControlServices
    {
        public bool answerCall { get; set; }
    }
}
