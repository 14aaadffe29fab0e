[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class PlayEvent {
    
    private string monitorCrossRefIDField;
    
    private ConnectionID connectionField;
    
    private string messageField;
    
    private string resourceField;
    
    private long lengthField;
    
    private bool lengthFieldSpecified;
    
    private long currentPositionField;
    
    private bool currentPositionFieldSpecified;
    
    private long speedField;
    
    private bool speedFieldSpecified;
    
    private EventCause causeField;
    
    private bool causeFieldSpecified;
    
    private ServicesPermitted servicesPermittedField;
    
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
    public ConnectionID connection {
        get {
            return this.connectionField;
        }
        set {
            this.connectionField = value;
        }
    }
    
    /// <remarks/>
    public string message {
        get {
            return this.messageField;
        }
        set {
            this.messageField = value;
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
    public long length {
        get {
            return this.lengthField;
        }
        set {
            this.lengthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lengthSpecified {
        get {
            return this.lengthFieldSpecified;
        }
        set {
            this.lengthFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public long currentPosition {
        get {
            return this.currentPositionField;
        }
        set {
            this.currentPositionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool currentPositionSpecified {
        get {
            return this.currentPositionFieldSpecified;
        }
        set {
            this.currentPositionFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public long speed {
        get {
            return this.speedField;
        }
        set {
            this.speedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool speedSpecified {
        get {
            return this.speedFieldSpecified;
        }
        set {
            this.speedFieldSpecified = value;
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
    public ServicesPermitted servicesPermitted {
        get {
            return this.servicesPermittedField;
        }
        set {
            this.servicesPermittedField = value;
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
