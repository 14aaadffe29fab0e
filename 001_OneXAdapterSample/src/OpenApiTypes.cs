// Types of the phone system's own REST schema that its data classes name as member types.
using System;
using System.Xml.Serialization;

/// <summary>
/// Each type in this file has no members, so XmlSerializer accepts the element but discards its
/// content, leaving an empty object.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class userLoginResponseLoginFailureCode
{

}

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class userLoginResponseXmppConnectionFailureCode
{

}

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class userLoginResponseUserLicensePackage
{

}

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class userLoginResponseUserAddOnLicensePackages
{

}

/// <summary>
/// These use the REST schema's namespace, the same one as EventType and LoginSubscriptionRequest,
/// not the CSTA one.
/// </summary>
[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class logoutEventReasonCode
{

}

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class deviceDataCallDistributionMode
{

}

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class deviceCategory
{

}

[Serializable]
[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public class XMPPServiceStatus
{

}
