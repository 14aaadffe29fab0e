using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace globalStandard.ws.scs.ecma_international.standards.ecma_323.csta.wsdl.ed4 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class VoiceServices {
        
        private bool activateField;
        
        private bool activateFieldSpecified;
        
        private bool clearField;
        
        private bool clearFieldSpecified;
        
        private bool deactivateField;
        
        private bool deactivateFieldSpecified;
        
        private bool concatenateMessageField;
        
        private bool concatenateMessageFieldSpecified;
        
        private bool deleteMessageField;
        
        private bool deleteMessageFieldSpecified;
        
        private bool playMessageField;
        
        private bool playMessageFieldSpecified;
        
        private bool queryVoiceAttributeField;
        
        private bool queryVoiceAttributeFieldSpecified;
        
        private bool recordMessageField;
        
        private bool recordMessageFieldSpecified;
        
        private bool repositionField;
        
        private bool repositionFieldSpecified;
        
        private bool resumeField;
        
        private bool resumeFieldSpecified;
        
        private bool reviewField;
        
        private bool reviewFieldSpecified;
        
        private bool setVoiceAttributeField;
        
        private bool setVoiceAttributeFieldSpecified;
        
        private bool stopField;
        
        private bool stopFieldSpecified;
        
        private bool suspendField;
        
        private bool suspendFieldSpecified;
        
        private bool synthesizeMessageField;
        
        private bool synthesizeMessageFieldSpecified;
        
        public bool activate {
            get {
                return this.activateField;
            }
            set {
                this.activateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activateSpecified {
            get {
                return this.activateFieldSpecified;
            }
            set {
                this.activateFieldSpecified = value;
            }
        }
        
        public bool clear {
            get {
                return this.clearField;
            }
            set {
                this.clearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearSpecified {
            get {
                return this.clearFieldSpecified;
            }
            set {
                this.clearFieldSpecified = value;
            }
        }
        
        public bool deactivate {
            get {
                return this.deactivateField;
            }
            set {
                this.deactivateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deactivateSpecified {
            get {
                return this.deactivateFieldSpecified;
            }
            set {
                this.deactivateFieldSpecified = value;
            }
        }
        
        public bool concatenateMessage {
            get {
                return this.concatenateMessageField;
            }
            set {
                this.concatenateMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool concatenateMessageSpecified {
            get {
                return this.concatenateMessageFieldSpecified;
            }
            set {
                this.concatenateMessageFieldSpecified = value;
            }
        }
        
        public bool deleteMessage {
            get {
                return this.deleteMessageField;
            }
            set {
                this.deleteMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deleteMessageSpecified {
            get {
                return this.deleteMessageFieldSpecified;
            }
            set {
                this.deleteMessageFieldSpecified = value;
            }
        }
        
        public bool playMessage {
            get {
                return this.playMessageField;
            }
            set {
                this.playMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool playMessageSpecified {
            get {
                return this.playMessageFieldSpecified;
            }
            set {
                this.playMessageFieldSpecified = value;
            }
        }
        
        public bool queryVoiceAttribute {
            get {
                return this.queryVoiceAttributeField;
            }
            set {
                this.queryVoiceAttributeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool queryVoiceAttributeSpecified {
            get {
                return this.queryVoiceAttributeFieldSpecified;
            }
            set {
                this.queryVoiceAttributeFieldSpecified = value;
            }
        }
        
        public bool recordMessage {
            get {
                return this.recordMessageField;
            }
            set {
                this.recordMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordMessageSpecified {
            get {
                return this.recordMessageFieldSpecified;
            }
            set {
                this.recordMessageFieldSpecified = value;
            }
        }
        
        public bool reposition {
            get {
                return this.repositionField;
            }
            set {
                this.repositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repositionSpecified {
            get {
                return this.repositionFieldSpecified;
            }
            set {
                this.repositionFieldSpecified = value;
            }
        }
        
        public bool resume {
            get {
                return this.resumeField;
            }
            set {
                this.resumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resumeSpecified {
            get {
                return this.resumeFieldSpecified;
            }
            set {
                this.resumeFieldSpecified = value;
            }
        }
        
        public bool review {
            get {
                return this.reviewField;
            }
            set {
                this.reviewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reviewSpecified {
            get {
                return this.reviewFieldSpecified;
            }
            set {
                this.reviewFieldSpecified = value;
            }
        }
        
        public bool setVoiceAttribute {
            get {
                return this.setVoiceAttributeField;
            }
            set {
                this.setVoiceAttributeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool setVoiceAttributeSpecified {
            get {
                return this.setVoiceAttributeFieldSpecified;
            }
            set {
                this.setVoiceAttributeFieldSpecified = value;
            }
        }
        
        public bool stop {
            get {
                return this.stopField;
            }
            set {
                this.stopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stopSpecified {
            get {
                return this.stopFieldSpecified;
            }
            set {
                this.stopFieldSpecified = value;
            }
        }
        
        public bool suspend {
            get {
                return this.suspendField;
            }
            set {
                this.suspendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suspendSpecified {
            get {
                return this.suspendFieldSpecified;
            }
            set {
                this.suspendFieldSpecified = value;
            }
        }
        
        public bool synthesizeMessage {
            get {
                return this.synthesizeMessageField;
            }
            set {
                this.synthesizeMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool synthesizeMessageSpecified {
            get {
                return this.synthesizeMessageFieldSpecified;
            }
            set {
                this.synthesizeMessageFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
