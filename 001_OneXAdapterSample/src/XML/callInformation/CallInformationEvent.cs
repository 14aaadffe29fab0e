/*
 * Maps the root CallInformationEvent: the connection it concerns, the reporting device and a
 * common-arguments extension block, each written as a child element only when non-null.
 */
using System;
using System.Xml.Serialization;

namespace XML.callInformation
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("CallInformationEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class CallInformationEvent
    {
        public ConnectionID connection { get; set; }

        public DeviceID deviceInfo { get; set; }

        public CSTACommonArguments extensions { get; set; }
    }
}
