[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class ButtonPressEvent {
    
    private string monitorCrossRefIDField;
    
    private SubjectDeviceID deviceField;
    
    private string buttonField;
    
    private string buttonLabelField;
    
    private DeviceID buttonAssociatedNumberField;
    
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
    
    public string button {
        get {
            return this.buttonField;
        }
        set {
            this.buttonField = value;
        }
    }
    
    public string buttonLabel {
        get {
            return this.buttonLabelField;
        }
        set {
            this.buttonLabelField = value;
        }
    }
    
    public DeviceID buttonAssociatedNumber {
        get {
            return this.buttonAssociatedNumberField;
        }
        set {
            this.buttonAssociatedNumberField = value;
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
