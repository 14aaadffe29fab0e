/*
 * Maps the root FailedEvent message: the failed connection plus the failing, calling and called
 * devices. Each one is a child element that the serializer leaves out when its property is null.
 */
using System;
using System.Xml.Serialization;

namespace XML.Failed
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("FailedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class FailedEvent
    {
        public ConnectionID failedConnection { get; set; }

        public SubjectDeviceID failingDevice { get; set; }

        public SubjectDeviceID callingDevice { get; set; }

        public SubjectDeviceID calledDevice { get; set; }
    }
}
