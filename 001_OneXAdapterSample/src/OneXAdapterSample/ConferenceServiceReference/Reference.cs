namespace OneXAdapterSample.ConferenceServiceReference {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://conferencing.avaya.com/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://conferencing.avaya.com/", IsNullable=false)]
    public class ConferenceLockedEvent {
        
        private string monitorCrossRefIdField;
        
        private EventCause eventCauseField;
        
        private string confUniqueIdField;
        
        private bool isConfLockedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string monitorCrossRefId {
            get { return this.monitorCrossRefIdField; }
            set { this.monitorCrossRefIdField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EventCause eventCause {
            get { return this.eventCauseField; }
            set { this.eventCauseField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string confUniqueId {
            get { return this.confUniqueIdField; }
            set { this.confUniqueIdField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isConfLocked {
            get { return this.isConfLockedField; }
            set { this.isConfLockedField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://conferencing.avaya.com/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://conferencing.avaya.com/", IsNullable=false)]
    public class ConferenceActiveSpeakerEvent {
        
        private string monitorCrossRefIdField;
        
        private EventCause eventCauseField;
        
        private string conferenceIdField;
        
        private string activeSpeakerParticipantIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string monitorCrossRefId {
            get { return this.monitorCrossRefIdField; }
            set { this.monitorCrossRefIdField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EventCause eventCause {
            get { return this.eventCauseField; }
            set { this.eventCauseField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string conferenceId {
            get { return this.conferenceIdField; }
            set { this.conferenceIdField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string activeSpeakerParticipantId {
            get { return this.activeSpeakerParticipantIdField; }
            set { this.activeSpeakerParticipantIdField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://conferencing.common.avaya.com/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://conferencing.common.avaya.com/", IsNullable=false)]
    public class SetLockRequest {
        
        private string confUniqueIdField;
        
        private bool isConfLockedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string confUniqueId {
            get { return this.confUniqueIdField; }
            set { this.confUniqueIdField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool isConfLocked {
            get { return this.isConfLockedField; }
            set { this.isConfLockedField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://conferencing.avaya.com/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://conferencing.avaya.com/", IsNullable=false)]
    public class SetLockResponse {
        
        private string respIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string respId {
            get { return this.respIdField; }
            set { this.respIdField = value; }
        }
    }
}
