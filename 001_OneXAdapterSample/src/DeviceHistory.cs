[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("deviceHistory", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class DeviceHistory {
    
    private DeviceHistoryListItem[] deviceHistoryListItemField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("DeviceHistoryListItem")]
    public DeviceHistoryListItem[] DeviceHistoryListItem {
        get {
            return this.deviceHistoryListItemField;
        }
        set {
            this.deviceHistoryListItemField = value;
        }
    }
}
