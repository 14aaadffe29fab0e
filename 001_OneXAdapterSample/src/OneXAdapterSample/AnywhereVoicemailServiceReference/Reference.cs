namespace OneXAdapterSample.AnywhereVoicemailServiceReference {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMsetVoicemailConfig", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMSetVoicemailConfig", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMsetVoicemailConfig {
        
        private CSTACommonArguments argumentsField;
        
        private DeviceID deviceField;
        
        private bool voicemailOnField;
        
        private VoicemailEmailModeType voicemailEmailModeField;
        
        private string emailAddressField;
        
        private bool enableRingbackField;
        
        private bool toggleVoicemailOnField;
        
        private bool toggleVoicemailOnSpecifiedField;
        
        private bool toggleVoicemailEmailModeField;
        
        private bool toggleVoicemailEmailModeSpecifiedField;
        
        private bool toggleEnableRingbackField;
        
        private bool toggleEnableRingbackSpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool voicemailOn {
            get { return this.voicemailOnField; }
            set { this.voicemailOnField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VoicemailEmailModeType voicemailEmailMode {
            get { return this.voicemailEmailModeField; }
            set { this.voicemailEmailModeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emailAddress {
            get { return this.emailAddressField; }
            set { this.emailAddressField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool enableRingback {
            get { return this.enableRingbackField; }
            set { this.enableRingbackField = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool toggleVoicemailOn {
            get { return this.toggleVoicemailOnField; }
            set { this.toggleVoicemailOnField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toggleVoicemailOnSpecified {
            get { return this.toggleVoicemailOnSpecifiedField; }
            set { this.toggleVoicemailOnSpecifiedField = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool toggleVoicemailEmailMode {
            get { return this.toggleVoicemailEmailModeField; }
            set { this.toggleVoicemailEmailModeField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toggleVoicemailEmailModeSpecified {
            get { return this.toggleVoicemailEmailModeSpecifiedField; }
            set { this.toggleVoicemailEmailModeSpecifiedField = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool toggleEnableRingback {
            get { return this.toggleEnableRingbackField; }
            set { this.toggleEnableRingbackField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toggleEnableRingbackSpecified {
            get { return this.toggleEnableRingbackSpecifiedField; }
            set { this.toggleEnableRingbackSpecifiedField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMsetVoicemailCode", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMSetVoicemailCode", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMsetVoicemailCode {
        
        private CSTACommonArguments argumentsField;
        
        private DeviceID deviceField;
        
        private string voicemailCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string voicemailCode {
            get { return this.voicemailCodeField; }
            set { this.voicemailCodeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMgetVoicemailStatus", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMGetVoicemailStatus", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMgetVoicemailStatus {
        
        private CSTACommonArguments argumentsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMstatusResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMGetVoicemailStatusResponse", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMstatusResponse {
        
        private AVMVoicemailStatusEvent[] returnField;
        
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AVMVoicemailStatusEvent[] @return {
            get { return this.returnField; }
            set { this.returnField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMGetGreetingSnapshot", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMGetGreetingSnapshot", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMGetGreetingSnapshot {
        
        private CSTACommonArguments argumentsField;
        
        private ConnectionID connectionField;
        
        private DeviceID deviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionID connection {
            get { return this.connectionField; }
            set { this.connectionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMplayGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMPlayGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMplayGreeting {
        
        private CSTACommonArguments argumentsField;
        
        private ConnectionID connectionField;
        
        private DeviceID deviceField;
        
        private string greetingIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionID connection {
            get { return this.connectionField; }
            set { this.connectionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string greetingID {
            get { return this.greetingIDField; }
            set { this.greetingIDField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMstopGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMStopGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMstopGreeting {
        
        private CSTACommonArguments argumentsField;
        
        private ConnectionID connectionField;
        
        private DeviceID deviceField;
        
        private string greetingIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionID connection {
            get { return this.connectionField; }
            set { this.connectionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string greetingID {
            get { return this.greetingIDField; }
            set { this.greetingIDField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMrecordGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMRecordGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMrecordGreeting {
        
        private CSTACommonArguments argumentsField;
        
        private ConnectionID connectionField;
        
        private DeviceID deviceField;
        
        private string greetingIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionID connection {
            get { return this.connectionField; }
            set { this.connectionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string greetingID {
            get { return this.greetingIDField; }
            set { this.greetingIDField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMsubmitGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMSubmitGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMsubmitGreeting {
        
        private CSTACommonArguments argumentsField;
        
        private ConnectionID connectionField;
        
        private DeviceID deviceField;
        
        private string greetingIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionID connection {
            get { return this.connectionField; }
            set { this.connectionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string greetingID {
            get { return this.greetingIDField; }
            set { this.greetingIDField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMdeleteGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMDeleteGreeting", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMdeleteGreeting {
        
        private CSTACommonArguments argumentsField;
        
        private ConnectionID connectionField;
        
        private DeviceID deviceField;
        
        private string greetingIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ConnectionID connection {
            get { return this.connectionField; }
            set { this.connectionField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string greetingID {
            get { return this.greetingIDField; }
            set { this.greetingIDField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMgetFolders", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMGetFolders", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMgetFolders {
        
        private CSTACommonArguments argumentsField;
        
        private DeviceID deviceField;
        
        private string localeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string locale {
            get { return this.localeField; }
            set { this.localeField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMsetMessageState", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMSetMessageState", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMsetMessageState {
        
        private CSTACommonArguments argumentsField;
        
        private DeviceID deviceField;
        
        private long messageField;
        
        private bool messageSpecifiedField;
        
        private voicemailStates newStateField;
        
        private bool newStateSpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID device {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long message {
            get { return this.messageField; }
            set { this.messageField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSpecified {
            get { return this.messageSpecifiedField; }
            set { this.messageSpecifiedField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public voicemailStates newState {
            get { return this.newStateField; }
            set { this.newStateField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool newStateSpecified {
            get { return this.newStateSpecifiedField; }
            set { this.newStateSpecifiedField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMlistenMessage", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMListenMessage", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMlistenMessage {
        
        private CSTACommonArguments argumentsField;
        
        private DeviceID targetDeviceField;
        
        private DeviceID listenDeviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID targetDevice {
            get { return this.targetDeviceField; }
            set { this.targetDeviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID listenDevice {
            get { return this.listenDeviceField; }
            set { this.listenDeviceField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AVMpickupMessage", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("AVMPickupMessage", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public class AVMpickupMessage {
        
        private CSTACommonArguments argumentsField;
        
        private DeviceID targetDeviceField;
        
        private DeviceID pickupDeviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments arguments {
            get { return this.argumentsField; }
            set { this.argumentsField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID targetDevice {
            get { return this.targetDeviceField; }
            set { this.targetDeviceField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeviceID pickupDevice {
            get { return this.pickupDeviceField; }
            set { this.pickupDeviceField = value; }
        }
    }
}
