/*
 * Wraps deviceIdentifier as this namespace's text-only DeviceID; Item stays null when that element
 * is absent.
 */
using System;
using System.Xml.Serialization;

namespace XML.ConnectionCleared
{
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SubjectDeviceID
    {
        [XmlElement("deviceIdentifier", typeof(DeviceID))]
        public object Item { get; set; }
    }
}
