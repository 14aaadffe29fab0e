[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("extensions", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class CSTACommonArguments {
    
    private CSTASecurityData securityField;
    
    private CSTAPrivateData privateDataField;
    
    /// <remarks/>
    public CSTASecurityData security {
        get {
            return this.securityField;
        }
        set {
            this.securityField = value;
        }
    }
    
    /// <remarks/>
    public CSTAPrivateData privateData {
        get {
            return this.privateDataField;
        }
        set {
            this.privateDataField = value;
        }
    }
}
