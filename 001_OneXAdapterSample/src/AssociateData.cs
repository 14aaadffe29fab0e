[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class AssociateData {
    
    private ConnectionID existingCallField;
    
    private byte[] accountCodeField;
    
    private byte[] authCodeField;
    
    private CorrelatorData correlatorDataField;
    
    private byte[] callQualifyingDataField;
    
    private CallCharacteristics callCharacteristicsField;
    
    private string subjectOfCallField;
    
    private string languagePreferencesField;
    
    private DeviceID deviceInfoField;
    
    private CSTACommonArguments extensionsField;
    
    public ConnectionID existingCall {
        get {
            return this.existingCallField;
        }
        set {
            this.existingCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
    public byte[] accountCode {
        get {
            return this.accountCodeField;
        }
        set {
            this.accountCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
    public byte[] authCode {
        get {
            return this.authCodeField;
        }
        set {
            this.authCodeField = value;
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
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
    public byte[] callQualifyingData {
        get {
            return this.callQualifyingDataField;
        }
        set {
            this.callQualifyingDataField = value;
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
    
    public string subjectOfCall {
        get {
            return this.subjectOfCallField;
        }
        set {
            this.subjectOfCallField = value;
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
    
    public DeviceID deviceInfo {
        get {
            return this.deviceInfoField;
        }
        set {
            this.deviceInfoField = value;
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
