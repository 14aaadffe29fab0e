using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

  //
  // userLogin
  //
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
  [XmlRootAttribute("userLoginResponse", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
  public class userLoginResponse
  {
    private string applicationVersionField;
    private string clientSessionIDField;
    private string userNameField;
    private string userExtensionField;
    private string userSwitchDeviceField;
    private string userParkSlotsField;
    private string userHuntGroupsField;
    private bool stationMonitorEnabledField;
    private bool stationMonitorEnabledFieldSpecified;
    private bool inServiceField;
    private bool inServiceFieldSpecified;
    private string userMonitorIDField;
    private deviceData[] devicesField;
    private userLoginResponseLoginFailureCode loginFailureCodeField;
    private userLoginResponseXmppConnectionFailureCode xmppConnectionFailureCodeField;
    private bool xmppConnectionFailureCodeFieldSpecified;
    private string subscriptionUrlField;
    private long ipOfficeTimestampField;
    private bool ipOfficeTimestampFieldSpecified;
    private string ipOfficeTimezoneField;
    private userLoginResponseUserLicensePackage userLicensePackageField;
    private bool userLicensePackageFieldSpecified;
    private userLoginResponseUserAddOnLicensePackages[] userAddOnLicensePackagesField;
    private long webSocketHttpPortField;
    private bool webSocketHttpPortFieldSpecified;
    private long webSocketHttpsPortField;
    private bool webSocketHttpsPortFieldSpecified;
    private bool webSocketHttpPortEnabledField;
    private bool webSocketHttpPortEnabledFieldSpecified;
    private bool webSocketHttpsPortEnabledField;
    private bool webSocketHttpsPortEnabledFieldSpecified;
    private long httpPortField;
    private bool httpPortFieldSpecified;
    private long httpsPortField;
    private bool httpsPortFieldSpecified;
    private string webSocketWsUrlField;
    private string webSocketWssUrlField;
    private HAConfig haConfigurationField;
    private string xmppDomainField;

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string applicationVersion
    {
      get
      {
        return this.applicationVersionField;
      }
      set
      {
        this.applicationVersionField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string clientSessionID
    {
      get
      {
        return this.clientSessionIDField;
      }
      set
      {
        this.clientSessionIDField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userName
    {
      get
      {
        return this.userNameField;
      }
      set
      {
        this.userNameField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userExtension
    {
      get
      {
        return this.userExtensionField;
      }
      set
      {
        this.userExtensionField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userSwitchDevice
    {
      get
      {
        return this.userSwitchDeviceField;
      }
      set
      {
        this.userSwitchDeviceField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userParkSlots
    {
      get
      {
        return this.userParkSlotsField;
      }
      set
      {
        this.userParkSlotsField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userHuntGroups
    {
      get
      {
        return this.userHuntGroupsField;
      }
      set
      {
        this.userHuntGroupsField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool stationMonitorEnabled
    {
      get
      {
        return this.stationMonitorEnabledField;
      }
      set
      {
        this.stationMonitorEnabledField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool stationMonitorEnabledSpecified
    {
      get
      {
        return this.stationMonitorEnabledFieldSpecified;
      }
      set
      {
        this.stationMonitorEnabledFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool inService
    {
      get
      {
        return this.inServiceField;
      }
      set
      {
        this.inServiceField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool inServiceSpecified
    {
      get
      {
        return this.inServiceFieldSpecified;
      }
      set
      {
        this.inServiceFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userMonitorID
    {
      get
      {
        return this.userMonitorIDField;
      }
      set
      {
        this.userMonitorIDField = value;
      }
    }

    [XmlElement("devices", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public deviceData[] devices
    {
      get
      {
        return this.devicesField;
      }
      set
      {
        this.devicesField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public userLoginResponseLoginFailureCode loginFailureCode
    {
      get
      {
        return this.loginFailureCodeField;
      }
      set
      {
        this.loginFailureCodeField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public userLoginResponseXmppConnectionFailureCode xmppConnectionFailureCode
    {
      get
      {
        return this.xmppConnectionFailureCodeField;
      }
      set
      {
        this.xmppConnectionFailureCodeField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool xmppConnectionFailureCodeSpecified
    {
      get
      {
        return this.xmppConnectionFailureCodeFieldSpecified;
      }
      set
      {
        this.xmppConnectionFailureCodeFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string subscriptionUrl
    {
      get
      {
        return this.subscriptionUrlField;
      }
      set
      {
        this.subscriptionUrlField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long ipOfficeTimestamp
    {
      get
      {
        return this.ipOfficeTimestampField;
      }
      set
      {
        this.ipOfficeTimestampField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool ipOfficeTimestampSpecified
    {
      get
      {
        return this.ipOfficeTimestampFieldSpecified;
      }
      set
      {
        this.ipOfficeTimestampFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ipOfficeTimezone
    {
      get
      {
        return this.ipOfficeTimezoneField;
      }
      set
      {
        this.ipOfficeTimezoneField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public userLoginResponseUserLicensePackage userLicensePackage
    {
      get
      {
        return this.userLicensePackageField;
      }
      set
      {
        this.userLicensePackageField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool userLicensePackageSpecified
    {
      get
      {
        return this.userLicensePackageFieldSpecified;
      }
      set
      {
        this.userLicensePackageFieldSpecified = value;
      }
    }

    [XmlElement("userAddOnLicensePackages", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public userLoginResponseUserAddOnLicensePackages[] userAddOnLicensePackages
    {
      get
      {
        return this.userAddOnLicensePackagesField;
      }
      set
      {
        this.userAddOnLicensePackagesField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long webSocketHttpPort
    {
      get
      {
        return this.webSocketHttpPortField;
      }
      set
      {
        this.webSocketHttpPortField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool webSocketHttpPortSpecified
    {
      get
      {
        return this.webSocketHttpPortFieldSpecified;
      }
      set
      {
        this.webSocketHttpPortFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long webSocketHttpsPort
    {
      get
      {
        return this.webSocketHttpsPortField;
      }
      set
      {
        this.webSocketHttpsPortField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool webSocketHttpsPortSpecified
    {
      get
      {
        return this.webSocketHttpsPortFieldSpecified;
      }
      set
      {
        this.webSocketHttpsPortFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool webSocketHttpPortEnabled
    {
      get
      {
        return this.webSocketHttpPortEnabledField;
      }
      set
      {
        this.webSocketHttpPortEnabledField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool webSocketHttpPortEnabledSpecified
    {
      get
      {
        return this.webSocketHttpPortEnabledFieldSpecified;
      }
      set
      {
        this.webSocketHttpPortEnabledFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool webSocketHttpsPortEnabled
    {
      get
      {
        return this.webSocketHttpsPortEnabledField;
      }
      set
      {
        this.webSocketHttpsPortEnabledField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool webSocketHttpsPortEnabledSpecified
    {
      get
      {
        return this.webSocketHttpsPortEnabledFieldSpecified;
      }
      set
      {
        this.webSocketHttpsPortEnabledFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long httpPort
    {
      get
      {
        return this.httpPortField;
      }
      set
      {
        this.httpPortField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool httpPortSpecified
    {
      get
      {
        return this.httpPortFieldSpecified;
      }
      set
      {
        this.httpPortFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long httpsPort
    {
      get
      {
        return this.httpsPortField;
      }
      set
      {
        this.httpsPortField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool httpsPortSpecified
    {
      get
      {
        return this.httpsPortFieldSpecified;
      }
      set
      {
        this.httpsPortFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string webSocketWsUrl
    {
      get
      {
        return this.webSocketWsUrlField;
      }
      set
      {
        this.webSocketWsUrlField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string webSocketWssUrl
    {
      get
      {
        return this.webSocketWssUrlField;
      }
      set
      {
        this.webSocketWssUrlField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public HAConfig haConfiguration
    {
      get
      {
        return this.haConfigurationField;
      }
      set
      {
        this.haConfigurationField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string xmppDomain
    {
      get
      {
        return this.xmppDomainField;
      }
      set
      {
        this.xmppDomainField = value;
      }
    }
  }

  //
  // Class deviceData
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace = "http://openapi.common.avaya.com/")]
  public class deviceData
  {
    private string switchingSubdomainField;
    private string userExtensionField;
    private string physicalExtensionField;
    private string guidField;
    private string userNameField;
    private string fullNameField;
    private string monitorIDField;
    private deviceCategory deviceCategoryField;
    private bool inServiceField;
    private long loginTimeField;
    private long logoutTimeField;
    private long wrapupTimeField;
    private bool exDirectoryField;
    private bool accountStatusField;
    private bool accountStatusFieldSpecified;
    private deviceDataCallDistributionMode callDistributionModeField;
    private HuntGroup[] huntGroupsField;
    private User[] usersField;

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string switchingSubdomain
    {
      get
      {
        return this.switchingSubdomainField;
      }
      set
      {
        this.switchingSubdomainField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userExtension
    {
      get
      {
        return this.userExtensionField;
      }
      set
      {
        this.userExtensionField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string physicalExtension
    {
      get
      {
        return this.physicalExtensionField;
      }
      set
      {
        this.physicalExtensionField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string guid
    {
      get
      {
        return this.guidField;
      }
      set
      {
        this.guidField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string userName
    {
      get
      {
        return this.userNameField;
      }
      set
      {
        this.userNameField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string fullName
    {
      get
      {
        return this.fullNameField;
      }
      set
      {
        this.fullNameField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string monitorID
    {
      get
      {
        return this.monitorIDField;
      }
      set
      {
        this.monitorIDField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public deviceCategory deviceCategory
    {
      get
      {
        return this.deviceCategoryField;
      }
      set
      {
        this.deviceCategoryField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool inService
    {
      get
      {
        return this.inServiceField;
      }
      set
      {
        this.inServiceField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long loginTime
    {
      get
      {
        return this.loginTimeField;
      }
      set
      {
        this.loginTimeField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long logoutTime
    {
      get
      {
        return this.logoutTimeField;
      }
      set
      {
        this.logoutTimeField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long wrapupTime
    {
      get
      {
        return this.wrapupTimeField;
      }
      set
      {
        this.wrapupTimeField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool exDirectory
    {
      get
      {
        return this.exDirectoryField;
      }
      set
      {
        this.exDirectoryField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public bool accountStatus
    {
      get
      {
        return this.accountStatusField;
      }
      set
      {
        this.accountStatusField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool accountStatusSpecified
    {
      get
      {
        return this.accountStatusFieldSpecified;
      }
      set
      {
        this.accountStatusFieldSpecified = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public deviceDataCallDistributionMode callDistributionMode
    {
      get
      {
        return this.callDistributionModeField;
      }
      set
      {
        this.callDistributionModeField = value;
      }
    }

    [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("huntgroup", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
    public HuntGroup[] huntGroups
    {
      get
      {
        return this.huntGroupsField;
      }
      set
      {
        this.huntGroupsField = value;
      }
    }

    [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [XmlArrayItemAttribute("user", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
    public User[] users
    {
      get
      {
        return this.usersField;
      }
      set
      {
        this.usersField = value;
      }
    }
  }

  //
  // Class HuntGroup
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace = "http://openapi.common.avaya.com/")]
  public class HuntGroup
  {
    private bool enabledField;
    private bool enabledFieldSpecified;
    private string usernameField;

    [XmlAttributeAttribute()]
    public bool enabled
    {
      get
      {
        return this.enabledField;
      }
      set
      {
        this.enabledField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool enabledSpecified
    {
      get
      {
        return this.enabledFieldSpecified;
      }
      set
      {
        this.enabledFieldSpecified = value;
      }
    }

    [XmlAttributeAttribute()]
    public string username
    {
      get
      {
        return this.usernameField;
      }
      set
      {
        this.usernameField = value;
      }
    }
  }

  //
  // Class HAConfig
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace = "http://openapi.common.avaya.com/")]
  public class HAConfig
  {
    private string primaryServerField;
    private string secondaryServerField;

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string primaryServer
    {
      get
      {
        return this.primaryServerField;
      }
      set
      {
        this.primaryServerField = value;
      }
    }

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string secondaryServer
    {
      get
      {
        return this.secondaryServerField;
      }
      set
      {
        this.secondaryServerField = value;
      }
    }
  }

  //
  // Class User
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace = "http://openapi.common.avaya.com/")]
  public class User
  {
    private bool enabledField;
    private bool enabledFieldSpecified;
    private string usernameField;

    [XmlAttributeAttribute()]
    public bool enabled
    {
      get
      {
        return this.enabledField;
      }
      set
      {
        this.enabledField = value;
      }
    }

    [XmlIgnoreAttribute()]
    public bool enabledSpecified
    {
      get
      {
        return this.enabledFieldSpecified;
      }
      set
      {
        this.enabledFieldSpecified = value;
      }
    }

    [XmlAttributeAttribute()]
    public string username
    {
      get
      {
        return this.usernameField;
      }
      set
      {
        this.usernameField = value;
      }
    }
  }

  //
  // Class logoutEvent
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
  [XmlRootAttribute("logoutEvent", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
  public class logoutEvent
  {
    private logoutEventReasonCode logoutReasonField;

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public logoutEventReasonCode logoutReason
    {
      get
      {
        return this.logoutReasonField;
      }
      set
      {
        this.logoutReasonField = value;
      }
    }
  }

  //
  // Class DeviceDataList
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
  [XmlRootAttribute("DeviceDataList", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
  public class DeviceDataList
  {
    private deviceData[] deviceDataField;

    [XmlElement("deviceData", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public deviceData[] deviceData
    {
      get
      {
        return this.deviceDataField;
      }
      set
      {
        this.deviceDataField = value;
      }
    }
  }

  //
  // Class HAConfigurationChangeEvent
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
  [XmlRootAttribute("HAConfigurationChangeEvent", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
  public class HAConfigurationChangeEvent
  {
    private HAConfig haConfigurationField;

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public HAConfig haConfiguration
    {
      get
      {
        return this.haConfigurationField;
      }
      set
      {
        this.haConfigurationField = value;
      }
    }
  }

  //
  // Class XMPPServiceStatusChangeEvent
  //
  [GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
  [XmlRootAttribute("XMPPServiceStatusChangeEvent", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
  public class XMPPServiceStatusChangeEvent
  {
    private XMPPServiceStatus xmppServiceStatusField;

    [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public XMPPServiceStatus xmppServiceStatus
    {
      get
      {
        return this.xmppServiceStatusField;
      }
      set
      {
        this.xmppServiceStatusField = value;
      }
    }
  }
