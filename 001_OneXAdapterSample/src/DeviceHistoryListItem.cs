[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public partial class DeviceHistoryListItem {
    
    private RedirectionDeviceID oldDeviceIDField;
    
    private EventCause eventCauseField;
    
    private bool eventCauseFieldSpecified;
    
    private ConnectionID oldConnectionIDField;
    
    /// <remarks/>
    public RedirectionDeviceID oldDeviceID {
        get {
            return this.oldDeviceIDField;
        }
        set {
            this.oldDeviceIDField = value;
        }
    }
    
    /// <remarks/>
    public EventCause eventCause {
        get {
            return this.eventCauseField;
        }
        set {
            this.eventCauseField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool eventCauseSpecified {
        get {
            return this.eventCauseFieldSpecified;
        }
        set {
            this.eventCauseFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public ConnectionID oldConnectionID {
        get {
            return this.oldConnectionIDField;
        }
        set {
            this.oldConnectionIDField = value;
        }
    }
}
