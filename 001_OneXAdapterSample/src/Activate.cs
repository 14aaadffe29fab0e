[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class Activate {
    
    private ConnectionID overConnectionField;
    
    private string resourceField;
    
    private string ruleNameField;
    
    private string grammarNameField;
    
    private CSTACommonArguments extensionsField;
    
    /// <remarks/>
    public ConnectionID overConnection {
        get {
            return this.overConnectionField;
        }
        set {
            this.overConnectionField = value;
        }
    }
    
    /// <remarks/>
    public string resource {
        get {
            return this.resourceField;
        }
        set {
            this.resourceField = value;
        }
    }
    
    /// <remarks/>
    public string ruleName {
        get {
            return this.ruleNameField;
        }
        set {
            this.ruleNameField = value;
        }
    }
    
    /// <remarks/>
    public string grammarName {
        get {
            return this.grammarNameField;
        }
        set {
            this.grammarNameField = value;
        }
    }
    
    /// <remarks/>
    public CSTACommonArguments extensions {
        get {
            return this.extensionsField;
        }
        set {
            this.extensionsField = value;
        }
    }
}
