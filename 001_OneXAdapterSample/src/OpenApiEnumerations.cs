// Enumerations of the phone system's own REST schema that its data classes name.
using System.Xml.Serialization;

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum userLoginResponseLoginFailureCode
{
}

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum userLoginResponseXmppConnectionFailureCode
{
}

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum userLoginResponseUserLicensePackage
{
}

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum userLoginResponseUserAddOnLicensePackages
{
}

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum logoutEventReasonCode
{
}

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum deviceDataCallDistributionMode
{
}

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum deviceCategory
{
}

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum XMPPServiceStatus
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum voicemailStates
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum voicemailServiceResult
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum VoicemailFolderType
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum VoicemailEmailModeType
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum recordingServiceResult
{
}
