namespace onex.@switch {


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetMessageWaitingIndicatorCaps {
        
        private bool deviceForMsgField;
        
        private bool deviceForMsgFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool ackModelMultiStepField;
        
        private bool ackModelMultiStepFieldSpecified;
        
        /// <remarks/>
        public bool deviceForMsg {
            get {
                return this.deviceForMsgField;
            }
            set {
                this.deviceForMsgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceForMsgSpecified {
            get {
                return this.deviceForMsgFieldSpecified;
            }
            set {
                this.deviceForMsgFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetMicrophoneGainCaps {
        
        private bool microphoneGainAbsField;
        
        private bool microphoneGainAbsFieldSpecified;
        
        private bool microphoneGainIncField;
        
        private bool microphoneGainIncFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool ackModelMultiStepField;
        
        private bool ackModelMultiStepFieldSpecified;
        
        /// <remarks/>
        public bool microphoneGainAbs {
            get {
                return this.microphoneGainAbsField;
            }
            set {
                this.microphoneGainAbsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneGainAbsSpecified {
            get {
                return this.microphoneGainAbsFieldSpecified;
            }
            set {
                this.microphoneGainAbsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool microphoneGainInc {
            get {
                return this.microphoneGainIncField;
            }
            set {
                this.microphoneGainIncField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool microphoneGainIncSpecified {
            get {
                return this.microphoneGainIncFieldSpecified;
            }
            set {
                this.microphoneGainIncFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetMicrophoneMuteCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool ackModelMultiStepField;
        
        private bool ackModelMultiStepFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetRingerStatusCaps {
        
        private bool ringerModeRingingField;
        
        private bool ringerModeRingingFieldSpecified;
        
        private bool ringerModeNotRingingField;
        
        private bool ringerModeNotRingingFieldSpecified;
        
        private bool ringVolumeAbsField;
        
        private bool ringVolumeAbsFieldSpecified;
        
        private bool ringVolumeIncField;
        
        private bool ringVolumeIncFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool ackModelMultiStepField;
        
        private bool ackModelMultiStepFieldSpecified;
        
        /// <remarks/>
        public bool ringerModeRinging {
            get {
                return this.ringerModeRingingField;
            }
            set {
                this.ringerModeRingingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringerModeRingingSpecified {
            get {
                return this.ringerModeRingingFieldSpecified;
            }
            set {
                this.ringerModeRingingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ringerModeNotRinging {
            get {
                return this.ringerModeNotRingingField;
            }
            set {
                this.ringerModeNotRingingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringerModeNotRingingSpecified {
            get {
                return this.ringerModeNotRingingFieldSpecified;
            }
            set {
                this.ringerModeNotRingingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ringVolumeAbs {
            get {
                return this.ringVolumeAbsField;
            }
            set {
                this.ringVolumeAbsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringVolumeAbsSpecified {
            get {
                return this.ringVolumeAbsFieldSpecified;
            }
            set {
                this.ringVolumeAbsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ringVolumeInc {
            get {
                return this.ringVolumeIncField;
            }
            set {
                this.ringVolumeIncField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringVolumeIncSpecified {
            get {
                return this.ringVolumeIncFieldSpecified;
            }
            set {
                this.ringVolumeIncFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetSpeakerMuteCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool ackModelMultiStepField;
        
        private bool ackModelMultiStepFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SetSpeakerVolumeCaps {
        
        private bool speakerVolumeAbsField;
        
        private bool speakerVolumeAbsFieldSpecified;
        
        private bool speakerVolumeIncField;
        
        private bool speakerVolumeIncFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        private bool ackModelMultiStepField;
        
        private bool ackModelMultiStepFieldSpecified;
        
        private bool resettedAfterCallField;
        
        private bool resettedAfterCallFieldSpecified;
        
        private bool notSettableWhileActiveField;
        
        private bool notSettableWhileActiveFieldSpecified;
        
        /// <remarks/>
        public bool speakerVolumeAbs {
            get {
                return this.speakerVolumeAbsField;
            }
            set {
                this.speakerVolumeAbsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeAbsSpecified {
            get {
                return this.speakerVolumeAbsFieldSpecified;
            }
            set {
                this.speakerVolumeAbsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool speakerVolumeInc {
            get {
                return this.speakerVolumeIncField;
            }
            set {
                this.speakerVolumeIncField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeIncSpecified {
            get {
                return this.speakerVolumeIncFieldSpecified;
            }
            set {
                this.speakerVolumeIncFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool resettedAfterCall {
            get {
                return this.resettedAfterCallField;
            }
            set {
                this.resettedAfterCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resettedAfterCallSpecified {
            get {
                return this.resettedAfterCallFieldSpecified;
            }
            set {
                this.resettedAfterCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool notSettableWhileActive {
            get {
                return this.notSettableWhileActiveField;
            }
            set {
                this.notSettableWhileActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notSettableWhileActiveSpecified {
            get {
                return this.notSettableWhileActiveFieldSpecified;
            }
            set {
                this.notSettableWhileActiveFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class PhysDevEvtsList {
        
        private ButtonInformationCaps buttonInformationField;
        
        private ButtonPressEventCaps buttonPressField;
        
        private DisplayUpdatedCaps displayUpdatedField;
        
        private HookswitchCaps hookswitchField;
        
        private LampModeCaps lampModeField;
        
        private MessageWaitingCaps messageWaitingField;
        
        private MicrophoneGainCaps microphoneGainField;
        
        private MicrophoneMuteCaps microphoneMuteField;
        
        private RingerStatusCaps ringerStatusField;
        
        private SpeakerMuteCaps speakerMuteField;
        
        private SpeakerVolumeCaps speakerVolumeField;
        
        /// <remarks/>
        public ButtonInformationCaps buttonInformation {
            get {
                return this.buttonInformationField;
            }
            set {
                this.buttonInformationField = value;
            }
        }
        
        /// <remarks/>
        public ButtonPressEventCaps buttonPress {
            get {
                return this.buttonPressField;
            }
            set {
                this.buttonPressField = value;
            }
        }
        
        /// <remarks/>
        public DisplayUpdatedCaps displayUpdated {
            get {
                return this.displayUpdatedField;
            }
            set {
                this.displayUpdatedField = value;
            }
        }
        
        /// <remarks/>
        public HookswitchCaps hookswitch {
            get {
                return this.hookswitchField;
            }
            set {
                this.hookswitchField = value;
            }
        }
        
        /// <remarks/>
        public LampModeCaps lampMode {
            get {
                return this.lampModeField;
            }
            set {
                this.lampModeField = value;
            }
        }
        
        /// <remarks/>
        public MessageWaitingCaps messageWaiting {
            get {
                return this.messageWaitingField;
            }
            set {
                this.messageWaitingField = value;
            }
        }
        
        /// <remarks/>
        public MicrophoneGainCaps microphoneGain {
            get {
                return this.microphoneGainField;
            }
            set {
                this.microphoneGainField = value;
            }
        }
        
        /// <remarks/>
        public MicrophoneMuteCaps microphoneMute {
            get {
                return this.microphoneMuteField;
            }
            set {
                this.microphoneMuteField = value;
            }
        }
        
        /// <remarks/>
        public RingerStatusCaps ringerStatus {
            get {
                return this.ringerStatusField;
            }
            set {
                this.ringerStatusField = value;
            }
        }
        
        /// <remarks/>
        public SpeakerMuteCaps speakerMute {
            get {
                return this.speakerMuteField;
            }
            set {
                this.speakerMuteField = value;
            }
        }
        
        /// <remarks/>
        public SpeakerVolumeCaps speakerVolume {
            get {
                return this.speakerVolumeField;
            }
            set {
                this.speakerVolumeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ButtonInformationCaps {
        
        private bool buttonLabelField;
        
        private bool buttonLabelFieldSpecified;
        
        private bool buttonAssociatedNumberField;
        
        private bool buttonAssociatedNumberFieldSpecified;
        
        private bool buttonPressIndicatorField;
        
        private bool buttonPressIndicatorFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        /// <remarks/>
        public bool buttonLabel {
            get {
                return this.buttonLabelField;
            }
            set {
                this.buttonLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonLabelSpecified {
            get {
                return this.buttonLabelFieldSpecified;
            }
            set {
                this.buttonLabelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool buttonAssociatedNumber {
            get {
                return this.buttonAssociatedNumberField;
            }
            set {
                this.buttonAssociatedNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonAssociatedNumberSpecified {
            get {
                return this.buttonAssociatedNumberFieldSpecified;
            }
            set {
                this.buttonAssociatedNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool buttonPressIndicator {
            get {
                return this.buttonPressIndicatorField;
            }
            set {
                this.buttonPressIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonPressIndicatorSpecified {
            get {
                return this.buttonPressIndicatorFieldSpecified;
            }
            set {
                this.buttonPressIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ButtonPressEventCaps {
        
        private bool buttonLabelField;
        
        private bool buttonLabelFieldSpecified;
        
        private bool buttonAssociatedNumberField;
        
        private bool buttonAssociatedNumberFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        /// <remarks/>
        public bool buttonLabel {
            get {
                return this.buttonLabelField;
            }
            set {
                this.buttonLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonLabelSpecified {
            get {
                return this.buttonLabelFieldSpecified;
            }
            set {
                this.buttonLabelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool buttonAssociatedNumber {
            get {
                return this.buttonAssociatedNumberField;
            }
            set {
                this.buttonAssociatedNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool buttonAssociatedNumberSpecified {
            get {
                return this.buttonAssociatedNumberFieldSpecified;
            }
            set {
                this.buttonAssociatedNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DisplayUpdatedCaps {
        
        private bool characterSetASCIIField;
        
        private bool characterSetASCIIFieldSpecified;
        
        private bool characterSetUnicodeField;
        
        private bool characterSetUnicodeFieldSpecified;
        
        private bool characterSetProprietaryField;
        
        private bool characterSetProprietaryFieldSpecified;
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        /// <remarks/>
        public bool characterSetASCII {
            get {
                return this.characterSetASCIIField;
            }
            set {
                this.characterSetASCIIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetASCIISpecified {
            get {
                return this.characterSetASCIIFieldSpecified;
            }
            set {
                this.characterSetASCIIFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool characterSetUnicode {
            get {
                return this.characterSetUnicodeField;
            }
            set {
                this.characterSetUnicodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetUnicodeSpecified {
            get {
                return this.characterSetUnicodeFieldSpecified;
            }
            set {
                this.characterSetUnicodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool characterSetProprietary {
            get {
                return this.characterSetProprietaryField;
            }
            set {
                this.characterSetProprietaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool characterSetProprietarySpecified {
            get {
                return this.characterSetProprietaryFieldSpecified;
            }
            set {
                this.characterSetProprietaryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class HookswitchCaps {
        
        private bool privateDataField;
        
        private bool privateDataFieldSpecified;
        
        /// <remarks/>
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
    }
}
