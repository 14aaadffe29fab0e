[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class AutoAnswerEvent {
    
    private string monitorCrossRefIDField;
    
    private SubjectDeviceID invokingDeviceField;
    
    private bool autoAnswerOnField;
    
    private long numberOfRingsField;
    
    private bool numberOfRingsFieldSpecified;
    
    private CSTACommonArguments extensionsField;
    
    public string monitorCrossRefID {
        get {
            return this.monitorCrossRefIDField;
        }
        set {
            this.monitorCrossRefIDField = value;
        }
    }
    
    public SubjectDeviceID invokingDevice {
        get {
            return this.invokingDeviceField;
        }
        set {
            this.invokingDeviceField = value;
        }
    }
    
    public bool autoAnswerOn {
        get {
            return this.autoAnswerOnField;
        }
        set {
            this.autoAnswerOnField = value;
        }
    }
    
    public long numberOfRings {
        get {
            return this.numberOfRingsField;
        }
        set {
            this.numberOfRingsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool numberOfRingsSpecified {
        get {
            return this.numberOfRingsFieldSpecified;
        }
        set {
            this.numberOfRingsFieldSpecified = value;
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
