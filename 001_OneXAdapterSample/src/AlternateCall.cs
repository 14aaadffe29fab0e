[System.Serializable()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public partial class AlternateCall {
    
    private ConnectionID heldCallField;
    
    private ConnectionID activeCallField;
    
    private bool connectionReservationField;
    
    private bool connectionReservationFieldSpecified;
    
    private ConsultOptions consultOptionsField;
    
    private bool consultOptionsFieldSpecified;
    
    private CSTACommonArguments extensionsField;
    
    /// <remarks/>
    public ConnectionID heldCall {
        get {
            return this.heldCallField;
        }
        set {
            this.heldCallField = value;
        }
    }
    
    /// <remarks/>
    public ConnectionID activeCall {
        get {
            return this.activeCallField;
        }
        set {
            this.activeCallField = value;
        }
    }
    
    /// <remarks/>
    public bool connectionReservation {
        get {
            return this.connectionReservationField;
        }
        set {
            this.connectionReservationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connectionReservationSpecified {
        get {
            return this.connectionReservationFieldSpecified;
        }
        set {
            this.connectionReservationFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public ConsultOptions consultOptions {
        get {
            return this.consultOptionsField;
        }
        set {
            this.consultOptionsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool consultOptionsSpecified {
        get {
            return this.consultOptionsFieldSpecified;
        }
        set {
            this.consultOptionsFieldSpecified = value;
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
