[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class BridgedEvent {
    
    private string monitorCrossRefIDField;
    
    private ConnectionID bridgedConnectionField;
    
    private SubjectDeviceID bridgedAppearanceField;
    
    private LocalConnectionState localConnectionInfoField;
    
    private bool localConnectionInfoFieldSpecified;
    
    private CorrelatorData correlatorDataField;
    
    private UserData userDataField;
    
    private EventCause causeField;
    
    private ServicesPermitted servicesPermittedField;
    
    private MediaCallCharacteristics mediaCallCharacteristicsField;
    
    private CallCharacteristics callCharacteristicsField;
    
    private ConnectionInformation bridgedConnectionInfoField;
    
    private CallLinkageData callLinkageDataField;
    
    private string languagePreferencesField;
    
    private CSTACommonArguments extensionsField;
    
    public string monitorCrossRefID {
        get {
            return this.monitorCrossRefIDField;
        }
        set {
            this.monitorCrossRefIDField = value;
        }
    }
    
    public ConnectionID bridgedConnection {
        get {
            return this.bridgedConnectionField;
        }
        set {
            this.bridgedConnectionField = value;
        }
    }
    
    public SubjectDeviceID bridgedAppearance {
        get {
            return this.bridgedAppearanceField;
        }
        set {
            this.bridgedAppearanceField = value;
        }
    }
    
    public LocalConnectionState localConnectionInfo {
        get {
            return this.localConnectionInfoField;
        }
        set {
            this.localConnectionInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool localConnectionInfoSpecified {
        get {
            return this.localConnectionInfoFieldSpecified;
        }
        set {
            this.localConnectionInfoFieldSpecified = value;
        }
    }
    
    public CorrelatorData correlatorData {
        get {
            return this.correlatorDataField;
        }
        set {
            this.correlatorDataField = value;
        }
    }
    
    public UserData userData {
        get {
            return this.userDataField;
        }
        set {
            this.userDataField = value;
        }
    }
    
    public EventCause cause {
        get {
            return this.causeField;
        }
        set {
            this.causeField = value;
        }
    }
    
    public ServicesPermitted servicesPermitted {
        get {
            return this.servicesPermittedField;
        }
        set {
            this.servicesPermittedField = value;
        }
    }
    
    public MediaCallCharacteristics mediaCallCharacteristics {
        get {
            return this.mediaCallCharacteristicsField;
        }
        set {
            this.mediaCallCharacteristicsField = value;
        }
    }
    
    public CallCharacteristics callCharacteristics {
        get {
            return this.callCharacteristicsField;
        }
        set {
            this.callCharacteristicsField = value;
        }
    }
    
    public ConnectionInformation bridgedConnectionInfo {
        get {
            return this.bridgedConnectionInfoField;
        }
        set {
            this.bridgedConnectionInfoField = value;
        }
    }
    
    public CallLinkageData callLinkageData {
        get {
            return this.callLinkageDataField;
        }
        set {
            this.callLinkageDataField = value;
        }
    }
    
    public string languagePreferences {
        get {
            return this.languagePreferencesField;
        }
        set {
            this.languagePreferencesField = value;
        }
    }
    
    public CSTACommonArguments extensions {
        get {
            return this.extensionsField;
        }
        set {
            this.extensionsField = value;
        }
    }
}
