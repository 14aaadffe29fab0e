[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class AttachMediaService {
    
    private ConnectionID connectionField;
    
    private MediaServiceType mediaServiceTypeField;
    
    private long mediaServiceVersionField;
    
    private bool mediaServiceVersionFieldSpecified;
    
    private string mediaServiceInstanceIDField;
    
    private ConnectionMode connectionModeField;
    
    private LocalConnectionState requestedConnectionStateField;
    
    private bool requestedConnectionStateFieldSpecified;
    
    private CSTACommonArguments extensionsField;
    
    public ConnectionID connection {
        get {
            return this.connectionField;
        }
        set {
            this.connectionField = value;
        }
    }
    
    public MediaServiceType mediaServiceType {
        get {
            return this.mediaServiceTypeField;
        }
        set {
            this.mediaServiceTypeField = value;
        }
    }
    
    public long mediaServiceVersion {
        get {
            return this.mediaServiceVersionField;
        }
        set {
            this.mediaServiceVersionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mediaServiceVersionSpecified {
        get {
            return this.mediaServiceVersionFieldSpecified;
        }
        set {
            this.mediaServiceVersionFieldSpecified = value;
        }
    }
    
    public string mediaServiceInstanceID {
        get {
            return this.mediaServiceInstanceIDField;
        }
        set {
            this.mediaServiceInstanceIDField = value;
        }
    }
    
    public ConnectionMode connectionMode {
        get {
            return this.connectionModeField;
        }
        set {
            this.connectionModeField = value;
        }
    }
    
    public LocalConnectionState requestedConnectionState {
        get {
            return this.requestedConnectionStateField;
        }
        set {
            this.requestedConnectionStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool requestedConnectionStateSpecified {
        get {
            return this.requestedConnectionStateFieldSpecified;
        }
        set {
            this.requestedConnectionStateFieldSpecified = value;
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
