[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class AgentWorkingAfterCallEvent {
    
    private string monitorCrossRefIDField;
    
    private SubjectDeviceID agentDeviceField;
    
    private string agentIDField;
    
    private DeviceID acdGroupField;
    
    private pendingAgentStateEnum pendingAgentStateField;
    
    private bool pendingAgentStateFieldSpecified;
    
    private EventCause causeField;
    
    private bool causeFieldSpecified;
    
    private CSTACommonArguments extensionsField;
    
    /// <remarks/>
    public string monitorCrossRefID {
        get {
            return this.monitorCrossRefIDField;
        }
        set {
            this.monitorCrossRefIDField = value;
        }
    }
    
    /// <remarks/>
    public SubjectDeviceID agentDevice {
        get {
            return this.agentDeviceField;
        }
        set {
            this.agentDeviceField = value;
        }
    }
    
    /// <remarks/>
    public string agentID {
        get {
            return this.agentIDField;
        }
        set {
            this.agentIDField = value;
        }
    }
    
    /// <remarks/>
    public DeviceID acdGroup {
        get {
            return this.acdGroupField;
        }
        set {
            this.acdGroupField = value;
        }
    }
    
    /// <remarks/>
    public pendingAgentStateEnum pendingAgentState {
        get {
            return this.pendingAgentStateField;
        }
        set {
            this.pendingAgentStateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool pendingAgentStateSpecified {
        get {
            return this.pendingAgentStateFieldSpecified;
        }
        set {
            this.pendingAgentStateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public EventCause cause {
        get {
            return this.causeField;
        }
        set {
            this.causeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool causeSpecified {
        get {
            return this.causeFieldSpecified;
        }
        set {
            this.causeFieldSpecified = value;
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
