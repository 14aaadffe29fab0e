[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class CallControlEvents {
    
    private bool bridgedField;
    
    private bool callClearedField;
    
    private bool conferencedField;
    
    private bool connectionClearedField;
    
    private bool deliveredField;
    
    private bool digitsDialedField;
    
    private bool divertedField;
    
    private bool establishedField;
    
    private bool failedField;
    
    private bool heldField;
    
    private bool networkCapabilitiesChangedField;
    
    private bool networkReachedField;
    
    private bool offeredField;
    
    private bool originatedField;
    
    private bool queuedField;
    
    private bool retrievedField;
    
    private bool serviceInitiatedField;
    
    private bool transferredField;
    
    private bool bridgedFieldSpecified;
    
    private bool callClearedFieldSpecified;
    
    private bool conferencedFieldSpecified;
    
    private bool connectionClearedFieldSpecified;
    
    private bool deliveredFieldSpecified;
    
    private bool digitsDialedFieldSpecified;
    
    private bool divertedFieldSpecified;
    
    private bool establishedFieldSpecified;
    
    private bool failedFieldSpecified;
    
    private bool heldFieldSpecified;
    
    private bool networkCapabilitiesChangedFieldSpecified;
    
    private bool networkReachedFieldSpecified;
    
    private bool offeredFieldSpecified;
    
    private bool originatedFieldSpecified;
    
    private bool queuedFieldSpecified;
    
    private bool retrievedFieldSpecified;
    
    private bool serviceInitiatedFieldSpecified;
    
    private bool transferredFieldSpecified;
    
    /// <remarks/>
    public bool bridged {
        get {
            return this.bridgedField;
        }
        set {
            this.bridgedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool bridgedSpecified {
        get {
            return this.bridgedFieldSpecified;
        }
        set {
            this.bridgedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool callCleared {
        get {
            return this.callClearedField;
        }
        set {
            this.callClearedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callClearedSpecified {
        get {
            return this.callClearedFieldSpecified;
        }
        set {
            this.callClearedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool conferenced {
        get {
            return this.conferencedField;
        }
        set {
            this.conferencedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool conferencedSpecified {
        get {
            return this.conferencedFieldSpecified;
        }
        set {
            this.conferencedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool connectionCleared {
        get {
            return this.connectionClearedField;
        }
        set {
            this.connectionClearedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connectionClearedSpecified {
        get {
            return this.connectionClearedFieldSpecified;
        }
        set {
            this.connectionClearedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool delivered {
        get {
            return this.deliveredField;
        }
        set {
            this.deliveredField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool deliveredSpecified {
        get {
            return this.deliveredFieldSpecified;
        }
        set {
            this.deliveredFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool digitsDialed {
        get {
            return this.digitsDialedField;
        }
        set {
            this.digitsDialedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool digitsDialedSpecified {
        get {
            return this.digitsDialedFieldSpecified;
        }
        set {
            this.digitsDialedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool diverted {
        get {
            return this.divertedField;
        }
        set {
            this.divertedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool divertedSpecified {
        get {
            return this.divertedFieldSpecified;
        }
        set {
            this.divertedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool established {
        get {
            return this.establishedField;
        }
        set {
            this.establishedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool establishedSpecified {
        get {
            return this.establishedFieldSpecified;
        }
        set {
            this.establishedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool failed {
        get {
            return this.failedField;
        }
        set {
            this.failedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool failedSpecified {
        get {
            return this.failedFieldSpecified;
        }
        set {
            this.failedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool held {
        get {
            return this.heldField;
        }
        set {
            this.heldField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool heldSpecified {
        get {
            return this.heldFieldSpecified;
        }
        set {
            this.heldFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool networkCapabilitiesChanged {
        get {
            return this.networkCapabilitiesChangedField;
        }
        set {
            this.networkCapabilitiesChangedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool networkCapabilitiesChangedSpecified {
        get {
            return this.networkCapabilitiesChangedFieldSpecified;
        }
        set {
            this.networkCapabilitiesChangedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool networkReached {
        get {
            return this.networkReachedField;
        }
        set {
            this.networkReachedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool networkReachedSpecified {
        get {
            return this.networkReachedFieldSpecified;
        }
        set {
            this.networkReachedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool offered {
        get {
            return this.offeredField;
        }
        set {
            this.offeredField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool offeredSpecified {
        get {
            return this.offeredFieldSpecified;
        }
        set {
            this.offeredFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool originated {
        get {
            return this.originatedField;
        }
        set {
            this.originatedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool originatedSpecified {
        get {
            return this.originatedFieldSpecified;
        }
        set {
            this.originatedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool queued {
        get {
            return this.queuedField;
        }
        set {
            this.queuedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool queuedSpecified {
        get {
            return this.queuedFieldSpecified;
        }
        set {
            this.queuedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool retrieved {
        get {
            return this.retrievedField;
        }
        set {
            this.retrievedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool retrievedSpecified {
        get {
            return this.retrievedFieldSpecified;
        }
        set {
            this.retrievedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool serviceInitiated {
        get {
            return this.serviceInitiatedField;
        }
        set {
            this.serviceInitiatedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool serviceInitiatedSpecified {
        get {
            return this.serviceInitiatedFieldSpecified;
        }
        set {
            this.serviceInitiatedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool transferred {
        get {
            return this.transferredField;
        }
        set {
            this.transferredField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transferredSpecified {
        get {
            return this.transferredFieldSpecified;
        }
        set {
            this.transferredFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class CallAssociatedEvents {
    
    private bool callInformationField;
    
    private bool chargingField;
    
    private bool digitsGeneratedField;
    
    private bool telephonyTonesGeneratedField;
    
    private bool serviceCompletionFailureField;
    
    private bool callInformationFieldSpecified;
    
    private bool chargingFieldSpecified;
    
    private bool digitsGeneratedFieldSpecified;
    
    private bool telephonyTonesGeneratedFieldSpecified;
    
    private bool serviceCompletionFailureFieldSpecified;
    
    /// <remarks/>
    public bool callInformation {
        get {
            return this.callInformationField;
        }
        set {
            this.callInformationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callInformationSpecified {
        get {
            return this.callInformationFieldSpecified;
        }
        set {
            this.callInformationFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool charging {
        get {
            return this.chargingField;
        }
        set {
            this.chargingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chargingSpecified {
        get {
            return this.chargingFieldSpecified;
        }
        set {
            this.chargingFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool digitsGenerated {
        get {
            return this.digitsGeneratedField;
        }
        set {
            this.digitsGeneratedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool digitsGeneratedSpecified {
        get {
            return this.digitsGeneratedFieldSpecified;
        }
        set {
            this.digitsGeneratedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool telephonyTonesGenerated {
        get {
            return this.telephonyTonesGeneratedField;
        }
        set {
            this.telephonyTonesGeneratedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool telephonyTonesGeneratedSpecified {
        get {
            return this.telephonyTonesGeneratedFieldSpecified;
        }
        set {
            this.telephonyTonesGeneratedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool serviceCompletionFailure {
        get {
            return this.serviceCompletionFailureField;
        }
        set {
            this.serviceCompletionFailureField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool serviceCompletionFailureSpecified {
        get {
            return this.serviceCompletionFailureFieldSpecified;
        }
        set {
            this.serviceCompletionFailureFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class MediaAttachmentEvents {
    
    private bool mediaAttachedField;
    
    private bool mediaDetachedField;
    
    private bool mediaAttachedFieldSpecified;
    
    private bool mediaDetachedFieldSpecified;
    
    /// <remarks/>
    public bool mediaAttached {
        get {
            return this.mediaAttachedField;
        }
        set {
            this.mediaAttachedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mediaAttachedSpecified {
        get {
            return this.mediaAttachedFieldSpecified;
        }
        set {
            this.mediaAttachedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool mediaDetached {
        get {
            return this.mediaDetachedField;
        }
        set {
            this.mediaDetachedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool mediaDetachedSpecified {
        get {
            return this.mediaDetachedFieldSpecified;
        }
        set {
            this.mediaDetachedFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class PhysicalDeviceFeatureEvents {
    
    private bool buttonInformationField;
    
    private bool buttonPressField;
    
    private bool displayUpdatedField;
    
    private bool hookswitchField;
    
    private bool lampModeField;
    
    private bool messageWaitingField;
    
    private bool microphoneGainField;
    
    private bool microphoneMuteField;
    
    private bool ringerStatusField;
    
    private bool speakerMuteField;
    
    private bool speakerVolumeField;
    
    private bool buttonInformationFieldSpecified;
    
    private bool buttonPressFieldSpecified;
    
    private bool displayUpdatedFieldSpecified;
    
    private bool hookswitchFieldSpecified;
    
    private bool lampModeFieldSpecified;
    
    private bool messageWaitingFieldSpecified;
    
    private bool microphoneGainFieldSpecified;
    
    private bool microphoneMuteFieldSpecified;
    
    private bool ringerStatusFieldSpecified;
    
    private bool speakerMuteFieldSpecified;
    
    private bool speakerVolumeFieldSpecified;
    
    /// <remarks/>
    public bool buttonInformation {
        get {
            return this.buttonInformationField;
        }
        set {
            this.buttonInformationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool buttonInformationSpecified {
        get {
            return this.buttonInformationFieldSpecified;
        }
        set {
            this.buttonInformationFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool buttonPress {
        get {
            return this.buttonPressField;
        }
        set {
            this.buttonPressField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool buttonPressSpecified {
        get {
            return this.buttonPressFieldSpecified;
        }
        set {
            this.buttonPressFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool displayUpdated {
        get {
            return this.displayUpdatedField;
        }
        set {
            this.displayUpdatedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool displayUpdatedSpecified {
        get {
            return this.displayUpdatedFieldSpecified;
        }
        set {
            this.displayUpdatedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool hookswitch {
        get {
            return this.hookswitchField;
        }
        set {
            this.hookswitchField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool hookswitchSpecified {
        get {
            return this.hookswitchFieldSpecified;
        }
        set {
            this.hookswitchFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool lampMode {
        get {
            return this.lampModeField;
        }
        set {
            this.lampModeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lampModeSpecified {
        get {
            return this.lampModeFieldSpecified;
        }
        set {
            this.lampModeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool messageWaiting {
        get {
            return this.messageWaitingField;
        }
        set {
            this.messageWaitingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool messageWaitingSpecified {
        get {
            return this.messageWaitingFieldSpecified;
        }
        set {
            this.messageWaitingFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool microphoneGain {
        get {
            return this.microphoneGainField;
        }
        set {
            this.microphoneGainField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool microphoneGainSpecified {
        get {
            return this.microphoneGainFieldSpecified;
        }
        set {
            this.microphoneGainFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool microphoneMute {
        get {
            return this.microphoneMuteField;
        }
        set {
            this.microphoneMuteField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool microphoneMuteSpecified {
        get {
            return this.microphoneMuteFieldSpecified;
        }
        set {
            this.microphoneMuteFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool ringerStatus {
        get {
            return this.ringerStatusField;
        }
        set {
            this.ringerStatusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ringerStatusSpecified {
        get {
            return this.ringerStatusFieldSpecified;
        }
        set {
            this.ringerStatusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool speakerMute {
        get {
            return this.speakerMuteField;
        }
        set {
            this.speakerMuteField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool speakerMuteSpecified {
        get {
            return this.speakerMuteFieldSpecified;
        }
        set {
            this.speakerMuteFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool speakerVolume {
        get {
            return this.speakerVolumeField;
        }
        set {
            this.speakerVolumeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool speakerVolumeSpecified {
        get {
            return this.speakerVolumeFieldSpecified;
        }
        set {
            this.speakerVolumeFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class LogicalDeviceFeatureEvents {
    
    private bool agentBusyField;
    
    private bool agentLoggedOnField;
    
    private bool agentLoggedOffField;
    
    private bool agentNotReadyField;
    
    private bool agentReadyField;
    
    private bool agentWorkingAfterCallField;
    
    private bool autoAnswerField;
    
    private bool autoWorkModeField;
    
    private bool callBackField;
    
    private bool callBackMessageField;
    
    private bool callerIDStatusField;
    
    private bool doNotDisturbField;
    
    private bool forwardingField;
    
    private bool routeingModeField;
    
    private bool agentBusyFieldSpecified;
    
    private bool agentLoggedOnFieldSpecified;
    
    private bool agentLoggedOffFieldSpecified;
    
    private bool agentNotReadyFieldSpecified;
    
    private bool agentReadyFieldSpecified;
    
    private bool agentWorkingAfterCallFieldSpecified;
    
    private bool autoAnswerFieldSpecified;
    
    private bool autoWorkModeFieldSpecified;
    
    private bool callBackFieldSpecified;
    
    private bool callBackMessageFieldSpecified;
    
    private bool callerIDStatusFieldSpecified;
    
    private bool doNotDisturbFieldSpecified;
    
    private bool forwardingFieldSpecified;
    
    private bool routeingModeFieldSpecified;
    
    /// <remarks/>
    public bool agentBusy {
        get {
            return this.agentBusyField;
        }
        set {
            this.agentBusyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool agentBusySpecified {
        get {
            return this.agentBusyFieldSpecified;
        }
        set {
            this.agentBusyFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool agentLoggedOn {
        get {
            return this.agentLoggedOnField;
        }
        set {
            this.agentLoggedOnField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool agentLoggedOnSpecified {
        get {
            return this.agentLoggedOnFieldSpecified;
        }
        set {
            this.agentLoggedOnFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool agentLoggedOff {
        get {
            return this.agentLoggedOffField;
        }
        set {
            this.agentLoggedOffField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool agentLoggedOffSpecified {
        get {
            return this.agentLoggedOffFieldSpecified;
        }
        set {
            this.agentLoggedOffFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool agentNotReady {
        get {
            return this.agentNotReadyField;
        }
        set {
            this.agentNotReadyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool agentNotReadySpecified {
        get {
            return this.agentNotReadyFieldSpecified;
        }
        set {
            this.agentNotReadyFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool agentReady {
        get {
            return this.agentReadyField;
        }
        set {
            this.agentReadyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool agentReadySpecified {
        get {
            return this.agentReadyFieldSpecified;
        }
        set {
            this.agentReadyFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool agentWorkingAfterCall {
        get {
            return this.agentWorkingAfterCallField;
        }
        set {
            this.agentWorkingAfterCallField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool agentWorkingAfterCallSpecified {
        get {
            return this.agentWorkingAfterCallFieldSpecified;
        }
        set {
            this.agentWorkingAfterCallFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool autoAnswer {
        get {
            return this.autoAnswerField;
        }
        set {
            this.autoAnswerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool autoAnswerSpecified {
        get {
            return this.autoAnswerFieldSpecified;
        }
        set {
            this.autoAnswerFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool autoWorkMode {
        get {
            return this.autoWorkModeField;
        }
        set {
            this.autoWorkModeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool autoWorkModeSpecified {
        get {
            return this.autoWorkModeFieldSpecified;
        }
        set {
            this.autoWorkModeFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool callBack {
        get {
            return this.callBackField;
        }
        set {
            this.callBackField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackSpecified {
        get {
            return this.callBackFieldSpecified;
        }
        set {
            this.callBackFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool callBackMessage {
        get {
            return this.callBackMessageField;
        }
        set {
            this.callBackMessageField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackMessageSpecified {
        get {
            return this.callBackMessageFieldSpecified;
        }
        set {
            this.callBackMessageFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool callerIDStatus {
        get {
            return this.callerIDStatusField;
        }
        set {
            this.callerIDStatusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callerIDStatusSpecified {
        get {
            return this.callerIDStatusFieldSpecified;
        }
        set {
            this.callerIDStatusFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool doNotDisturb {
        get {
            return this.doNotDisturbField;
        }
        set {
            this.doNotDisturbField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool doNotDisturbSpecified {
        get {
            return this.doNotDisturbFieldSpecified;
        }
        set {
            this.doNotDisturbFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool forwarding {
        get {
            return this.forwardingField;
        }
        set {
            this.forwardingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool forwardingSpecified {
        get {
            return this.forwardingFieldSpecified;
        }
        set {
            this.forwardingFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool routeingMode {
        get {
            return this.routeingModeField;
        }
        set {
            this.routeingModeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool routeingModeSpecified {
        get {
            return this.routeingModeFieldSpecified;
        }
        set {
            this.routeingModeFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class DeviceMaintenanceEvents {
    
    private bool backInServiceField;
    
    private bool deviceCapabilityChangedField;
    
    private bool outOfServiceField;
    
    private bool partiallyInServiceField;
    
    private bool backInServiceFieldSpecified;
    
    private bool deviceCapabilityChangedFieldSpecified;
    
    private bool outOfServiceFieldSpecified;
    
    private bool partiallyInServiceFieldSpecified;
    
    /// <remarks/>
    public bool backInService {
        get {
            return this.backInServiceField;
        }
        set {
            this.backInServiceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool backInServiceSpecified {
        get {
            return this.backInServiceFieldSpecified;
        }
        set {
            this.backInServiceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool deviceCapabilityChanged {
        get {
            return this.deviceCapabilityChangedField;
        }
        set {
            this.deviceCapabilityChangedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool deviceCapabilityChangedSpecified {
        get {
            return this.deviceCapabilityChangedFieldSpecified;
        }
        set {
            this.deviceCapabilityChangedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool outOfService {
        get {
            return this.outOfServiceField;
        }
        set {
            this.outOfServiceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool outOfServiceSpecified {
        get {
            return this.outOfServiceFieldSpecified;
        }
        set {
            this.outOfServiceFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public bool partiallyInService {
        get {
            return this.partiallyInServiceField;
        }
        set {
            this.partiallyInServiceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool partiallyInServiceSpecified {
        get {
            return this.partiallyInServiceFieldSpecified;
        }
        set {
            this.partiallyInServiceFieldSpecified = value;
        }
    }
}
