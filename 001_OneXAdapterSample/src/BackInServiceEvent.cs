[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class BackInServiceEvent {
    
    private string monitorCrossRefIDField;
    
    private SubjectDeviceID deviceField;
    
    private EventCause causeField;
    
    private bool causeFieldSpecified;
    
    private CSTACommonArguments extensionsField;
    
    public string monitorCrossRefID {
        get {
            return this.monitorCrossRefIDField;
        }
        set {
            this.monitorCrossRefIDField = value;
        }
    }
    
    public SubjectDeviceID device {
        get {
            return this.deviceField;
        }
        set {
            this.deviceField = value;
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
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool causeSpecified {
        get {
            return this.causeFieldSpecified;
        }
        set {
            this.causeFieldSpecified = value;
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
