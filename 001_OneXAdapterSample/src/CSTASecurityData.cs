[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public partial class CSTASecurityData {
    
    private long messageSequenceNumberField;
    
    private bool messageSequenceNumberFieldSpecified;
    
    private string timeStampField;
    
    private SecurityInfo securityInfoField;
    
    /// <remarks/>
    public long messageSequenceNumber {
        get {
            return this.messageSequenceNumberField;
        }
        set {
            this.messageSequenceNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool messageSequenceNumberSpecified {
        get {
            return this.messageSequenceNumberFieldSpecified;
        }
        set {
            this.messageSequenceNumberFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string timeStamp {
        get {
            return this.timeStampField;
        }
        set {
            this.timeStampField = value;
        }
    }
    
    /// <remarks/>
    public SecurityInfo securityInfo {
        get {
            return this.securityInfoField;
        }
        set {
            this.securityInfoField = value;
        }
    }
}
