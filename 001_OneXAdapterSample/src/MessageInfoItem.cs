[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public partial class MessageInfoItem {
    
    private string contentTypeAndSubtypeField;
    
    private string contentsField;
    
    private string contentsLengthField;
    
    /// <remarks/>
    public string contentTypeAndSubtype {
        get {
            return this.contentTypeAndSubtypeField;
        }
        set {
            this.contentTypeAndSubtypeField = value;
        }
    }
    
    /// <remarks/>
    public string contents {
        get {
            return this.contentsField;
        }
        set {
            this.contentsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
    public string contentsLength {
        get {
            return this.contentsLengthField;
        }
        set {
            this.contentsLengthField = value;
        }
    }
}
