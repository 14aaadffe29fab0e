/*
 * Holds a device identifier whose Value is written as the element's bare text, with no child
 * elements or attributes.
 */
using System;
using System.Xml.Serialization;

namespace XML.Failed
{
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DeviceID
    {
        [XmlText]
        public string Value { get; set; }
    }
}
