[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("correlatorData", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class CorrelatorData {
    
    private object itemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("private", typeof(CorrelatorDataPrivate))]
    [System.Xml.Serialization.XmlElementAttribute("string", typeof(byte[]), DataType="hexBinary")]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}
