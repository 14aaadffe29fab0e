[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("messageInfo", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class MessageInfo {
    
    private MessageInfoItem[] messageInfoItemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("messageInfoItem")]
    public MessageInfoItem[] messageInfoItem {
        get {
            return this.messageInfoItemField;
        }
        set {
            this.messageInfoItemField = value;
        }
    }
}
