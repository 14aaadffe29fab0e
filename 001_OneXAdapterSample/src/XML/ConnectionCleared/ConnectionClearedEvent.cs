/*
 * ConnectionClearedEvent for the send Deserilizer: the dropped connection and the releasing
 * device, whose identifier text is read through this namespace's own DeviceID and SubjectDeviceID.
 */
using System;
using System.Xml.Serialization;

namespace XML.ConnectionCleared
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("ConnectionClearedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class ConnectionClearedEvent
    {
        public ConnectionID droppedConnection { get; set; }

        public SubjectDeviceID releasingDevice { get; set; }
    }
}
