/*
 * EstablishedEvent for the send Deserilizer, separate from the root-namespace class of the same
 * name: every device role is a SubjectDeviceID, and it adds localConnectionInfo and userData. An
 * absent localConnectionInfo reads as alerting, the first enum member.
 */
using System;
using System.Xml.Serialization;

namespace XML.Established
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("EstablishedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class EstablishedEvent
    {
        public ConnectionID establishedConnection { get; set; }

        public SubjectDeviceID callingDevice { get; set; }

        public SubjectDeviceID calledDevice { get; set; }

        public SubjectDeviceID associatedCallingDevice { get; set; }

        public SubjectDeviceID associatedCalledDevice { get; set; }

        public LocalConnectionState localConnectionInfo { get; set; }

        public CallLinkageData callLinkageData { get; set; }

        public UserData userData { get; set; }
    }
}
