/*
 * Describes a dialable device for call setup. Value becomes element text. typeOfNumber is always
 * written as an attribute, since its one member is also the default. mediaClass becomes a
 * space-separated attribute list, and the raw bytes become a hexBinary attribute.
 */
using System;
using System.Xml.Serialization;

namespace XML.makeCall
{
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DeviceID
    {
        [XmlText]
        public string Value { get; set; }

        [XmlAttribute]
        public typeOfNumberEnum typeOfNumber { get; set; }

        [XmlAttribute]
        public MediaClassComponents[] mediaClass { get; set; }

        [XmlAttribute(DataType = "hexBinary")]
        public byte[] switchingSubDomainInformationElements { get; set; }
    }
}
