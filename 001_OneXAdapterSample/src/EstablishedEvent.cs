/*
 * Root-namespace EstablishedEvent that the recording Deserilizer maps its "EstablishedEvent" name
 * to: the established connection, calling, called and associated devices, and the call's linkage
 * data, each read from the element named like its property.
 */
using System;
using System.Xml.Serialization;

[Serializable]
[XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[XmlRoot("EstablishedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
public class EstablishedEvent
{
    public ConnectionID establishedConnection { get; set; }

    public CallingDeviceID callingDevice { get; set; }

    public CalledDeviceID calledDevice { get; set; }

    public AssociatedCallingDeviceID associatedCallingDevice { get; set; }

    public AssociatedCalledDeviceID associatedCalledDevice { get; set; }

    public CallLinkageData callLinkageData { get; set; }
}
