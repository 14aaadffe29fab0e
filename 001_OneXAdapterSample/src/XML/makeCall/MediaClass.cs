/*
 * voice is written only when voiceSpecified is true; the flag itself is ignored, so by default no
 * voice element appears.
 */
using System;
using System.Xml.Serialization;

namespace XML.makeCall
{
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MediaClass
    {
        public bool voice { get; set; }

        [XmlIgnore]
        public bool voiceSpecified { get; set; }
    }
}
