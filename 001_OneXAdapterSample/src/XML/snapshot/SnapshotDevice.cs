/*
 * Builds the SnapshotDevice request body, whose single child snapshotObject names the device; it
 * is omitted when null.
 */
using System;
using System.Xml.Serialization;

namespace XML.snapshot
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("SnapshotDevice", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class SnapshotDevice
    {
        public DeviceID snapshotObject { get; set; }
    }
}
