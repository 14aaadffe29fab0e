/*
 * DeliveredEvent for the send Deserilizer: the connection, the alerting, calling, called and
 * associated devices as text-only identifiers, the local state, the permitted services and the
 * extensions. A missing localConnectionInfo leaves the default, alerting, and unlisted state text
 * fails the whole parse.
 */
using System;
using System.Xml.Serialization;

namespace XML.Delivered
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("DeliveredEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class DeliveredEvent
    {
        public ConnectionID connection { get; set; }

        public SubjectDeviceID alertingDevice { get; set; }

        public SubjectDeviceID callingDevice { get; set; }

        public SubjectDeviceID calledDevice { get; set; }

        public SubjectDeviceID associatedCallingDevice { get; set; }

        public SubjectDeviceID associatedCalledDevice { get; set; }

        public LocalConnectionState localConnectionInfo { get; set; }

        public ServicesPermitted servicesPermitted { get; set; }

        public CSTACommonArguments extensions { get; set; }
    }
}
