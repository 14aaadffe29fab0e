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
    public partial class CallControlServices {
        
        private bool acceptCallField;
        
        private bool acceptCallFieldSpecified;
        
        private bool alternateCallField;
        
        private bool alternateCallFieldSpecified;
        
        private bool answerCallField;
        
        private bool answerCallFieldSpecified;
        
        private bool callBackField;
        
        private bool callBackFieldSpecified;
        
        private bool callBackMessageField;
        
        private bool callBackMessageFieldSpecified;
        
        private bool campOnCallField;
        
        private bool campOnCallFieldSpecified;
        
        private bool clearCallField;
        
        private bool clearCallFieldSpecified;
        
        private bool clearConnectionField;
        
        private bool clearConnectionFieldSpecified;
        
        private bool conferenceCallField;
        
        private bool conferenceCallFieldSpecified;
        
        private bool consultationCallField;
        
        private bool consultationCallFieldSpecified;
        
        private bool deflectCallField;
        
        private bool deflectCallFieldSpecified;
        
        private bool dialDigitsField;
        
        private bool dialDigitsFieldSpecified;
        
        private bool directedPickupCallField;
        
        private bool directedPickupCallFieldSpecified;
        
        private bool groupPickupCallField;
        
        private bool groupPickupCallFieldSpecified;
        
        private bool holdCallField;
        
        private bool holdCallFieldSpecified;
        
        private bool intrudeCallField;
        
        private bool intrudeCallFieldSpecified;
        
        private bool joinCallField;
        
        private bool joinCallFieldSpecified;
        
        private bool makeCallField;
        
        private bool makeCallFieldSpecified;
        
        private bool makePredictiveCallField;
        
        private bool makePredictiveCallFieldSpecified;
        
        private bool parkCallField;
        
        private bool parkCallFieldSpecified;
        
        private bool reconnectCallField;
        
        private bool reconnectCallFieldSpecified;
        
        private bool retrieveCallField;
        
        private bool retrieveCallFieldSpecified;
        
        private bool sendMessageField;
        
        private bool sendMessageFieldSpecified;
        
        private bool singleStepConferenceField;
        
        private bool singleStepConferenceFieldSpecified;
        
        private bool singleStepTransferField;
        
        private bool singleStepTransferFieldSpecified;
        
        private bool transferCallField;
        
        private bool transferCallFieldSpecified;
        
        public bool acceptCall {
            get {
                return this.acceptCallField;
            }
            set {
                this.acceptCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptCallSpecified {
            get {
                return this.acceptCallFieldSpecified;
            }
            set {
                this.acceptCallFieldSpecified = value;
            }
        }
        
        public bool alternateCall {
            get {
                return this.alternateCallField;
            }
            set {
                this.alternateCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alternateCallSpecified {
            get {
                return this.alternateCallFieldSpecified;
            }
            set {
                this.alternateCallFieldSpecified = value;
            }
        }
        
        public bool answerCall {
            get {
                return this.answerCallField;
            }
            set {
                this.answerCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool answerCallSpecified {
            get {
                return this.answerCallFieldSpecified;
            }
            set {
                this.answerCallFieldSpecified = value;
            }
        }
        
        public bool callBack {
            get {
                return this.callBackField;
            }
            set {
                this.callBackField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callBackSpecified {
            get {
                return this.callBackFieldSpecified;
            }
            set {
                this.callBackFieldSpecified = value;
            }
        }
        
        public bool callBackMessage {
            get {
                return this.callBackMessageField;
            }
            set {
                this.callBackMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callBackMessageSpecified {
            get {
                return this.callBackMessageFieldSpecified;
            }
            set {
                this.callBackMessageFieldSpecified = value;
            }
        }
        
        public bool campOnCall {
            get {
                return this.campOnCallField;
            }
            set {
                this.campOnCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool campOnCallSpecified {
            get {
                return this.campOnCallFieldSpecified;
            }
            set {
                this.campOnCallFieldSpecified = value;
            }
        }
        
        public bool clearCall {
            get {
                return this.clearCallField;
            }
            set {
                this.clearCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearCallSpecified {
            get {
                return this.clearCallFieldSpecified;
            }
            set {
                this.clearCallFieldSpecified = value;
            }
        }
        
        public bool clearConnection {
            get {
                return this.clearConnectionField;
            }
            set {
                this.clearConnectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearConnectionSpecified {
            get {
                return this.clearConnectionFieldSpecified;
            }
            set {
                this.clearConnectionFieldSpecified = value;
            }
        }
        
        public bool conferenceCall {
            get {
                return this.conferenceCallField;
            }
            set {
                this.conferenceCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool conferenceCallSpecified {
            get {
                return this.conferenceCallFieldSpecified;
            }
            set {
                this.conferenceCallFieldSpecified = value;
            }
        }
        
        public bool consultationCall {
            get {
                return this.consultationCallField;
            }
            set {
                this.consultationCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consultationCallSpecified {
            get {
                return this.consultationCallFieldSpecified;
            }
            set {
                this.consultationCallFieldSpecified = value;
            }
        }
        
        public bool deflectCall {
            get {
                return this.deflectCallField;
            }
            set {
                this.deflectCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deflectCallSpecified {
            get {
                return this.deflectCallFieldSpecified;
            }
            set {
                this.deflectCallFieldSpecified = value;
            }
        }
        
        public bool dialDigits {
            get {
                return this.dialDigitsField;
            }
            set {
                this.dialDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dialDigitsSpecified {
            get {
                return this.dialDigitsFieldSpecified;
            }
            set {
                this.dialDigitsFieldSpecified = value;
            }
        }
        
        public bool directedPickupCall {
            get {
                return this.directedPickupCallField;
            }
            set {
                this.directedPickupCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directedPickupCallSpecified {
            get {
                return this.directedPickupCallFieldSpecified;
            }
            set {
                this.directedPickupCallFieldSpecified = value;
            }
        }
        
        public bool groupPickupCall {
            get {
                return this.groupPickupCallField;
            }
            set {
                this.groupPickupCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupPickupCallSpecified {
            get {
                return this.groupPickupCallFieldSpecified;
            }
            set {
                this.groupPickupCallFieldSpecified = value;
            }
        }
        
        public bool holdCall {
            get {
                return this.holdCallField;
            }
            set {
                this.holdCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool holdCallSpecified {
            get {
                return this.holdCallFieldSpecified;
            }
            set {
                this.holdCallFieldSpecified = value;
            }
        }
        
        public bool intrudeCall {
            get {
                return this.intrudeCallField;
            }
            set {
                this.intrudeCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool intrudeCallSpecified {
            get {
                return this.intrudeCallFieldSpecified;
            }
            set {
                this.intrudeCallFieldSpecified = value;
            }
        }
        
        public bool joinCall {
            get {
                return this.joinCallField;
            }
            set {
                this.joinCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool joinCallSpecified {
            get {
                return this.joinCallFieldSpecified;
            }
            set {
                this.joinCallFieldSpecified = value;
            }
        }
        
        public bool makeCall {
            get {
                return this.makeCallField;
            }
            set {
                this.makeCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makeCallSpecified {
            get {
                return this.makeCallFieldSpecified;
            }
            set {
                this.makeCallFieldSpecified = value;
            }
        }
        
        public bool makePredictiveCall {
            get {
                return this.makePredictiveCallField;
            }
            set {
                this.makePredictiveCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool makePredictiveCallSpecified {
            get {
                return this.makePredictiveCallFieldSpecified;
            }
            set {
                this.makePredictiveCallFieldSpecified = value;
            }
        }
        
        public bool parkCall {
            get {
                return this.parkCallField;
            }
            set {
                this.parkCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parkCallSpecified {
            get {
                return this.parkCallFieldSpecified;
            }
            set {
                this.parkCallFieldSpecified = value;
            }
        }
        
        public bool reconnectCall {
            get {
                return this.reconnectCallField;
            }
            set {
                this.reconnectCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reconnectCallSpecified {
            get {
                return this.reconnectCallFieldSpecified;
            }
            set {
                this.reconnectCallFieldSpecified = value;
            }
        }
        
        public bool retrieveCall {
            get {
                return this.retrieveCallField;
            }
            set {
                this.retrieveCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retrieveCallSpecified {
            get {
                return this.retrieveCallFieldSpecified;
            }
            set {
                this.retrieveCallFieldSpecified = value;
            }
        }
        
        public bool sendMessage {
            get {
                return this.sendMessageField;
            }
            set {
                this.sendMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendMessageSpecified {
            get {
                return this.sendMessageFieldSpecified;
            }
            set {
                this.sendMessageFieldSpecified = value;
            }
        }
        
        public bool singleStepConference {
            get {
                return this.singleStepConferenceField;
            }
            set {
                this.singleStepConferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool singleStepConferenceSpecified {
            get {
                return this.singleStepConferenceFieldSpecified;
            }
            set {
                this.singleStepConferenceFieldSpecified = value;
            }
        }
        
        public bool singleStepTransfer {
            get {
                return this.singleStepTransferField;
            }
            set {
                this.singleStepTransferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool singleStepTransferSpecified {
            get {
                return this.singleStepTransferFieldSpecified;
            }
            set {
                this.singleStepTransferFieldSpecified = value;
            }
        }
        
        public bool transferCall {
            get {
                return this.transferCallField;
            }
            set {
                this.transferCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferCallSpecified {
            get {
                return this.transferCallFieldSpecified;
            }
            set {
                this.transferCallFieldSpecified = value;
            }
        }
    }
}
#pragma warning restore 1591
