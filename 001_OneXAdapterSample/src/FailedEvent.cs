/*
 * Root FailedEvent that the recording Deserilizer maps its "FailedEvent" name to: the failed
 * connection, the failing device, and the calling and called devices.
 */
using System;
using System.Xml.Serialization;

[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[XmlRoot("FailedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
public class FailedEvent
{
    public ConnectionID failedConnection { get; set; }

    public SubjectDeviceID failingDevice { get; set; }

    public CallingDeviceID callingDevice { get; set; }

    public CalledDeviceID calledDevice { get; set; }
}
