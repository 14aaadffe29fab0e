#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class TelTonesData {
    
    private ToneDetected toneDetectedField;
    
    private long toneFrequencyField;
    
    private bool toneFrequencyFieldSpecified;
    
    private long toneDurationField;
    
    private bool toneDurationFieldSpecified;
    
    private long tonePauseDurationField;
    
    private bool tonePauseDurationFieldSpecified;
    
    public ToneDetected toneDetected {
        get {
            return this.toneDetectedField;
        }
        set {
            this.toneDetectedField = value;
        }
    }
    
    public long toneFrequency {
        get {
            return this.toneFrequencyField;
        }
        set {
            this.toneFrequencyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool toneFrequencySpecified {
        get {
            return this.toneFrequencyFieldSpecified;
        }
        set {
            this.toneFrequencyFieldSpecified = value;
        }
    }
    
    public long toneDuration {
        get {
            return this.toneDurationField;
        }
        set {
            this.toneDurationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool toneDurationSpecified {
        get {
            return this.toneDurationFieldSpecified;
        }
        set {
            this.toneDurationFieldSpecified = value;
        }
    }
    
    public long tonePauseDuration {
        get {
            return this.tonePauseDurationField;
        }
        set {
            this.tonePauseDurationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tonePauseDurationSpecified {
        get {
            return this.tonePauseDurationFieldSpecified;
        }
        set {
            this.tonePauseDurationFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class DigitsData {
    
    private string digitsDetectedField;
    
    private long[] digitsDurationField;
    
    private long[] digitsPauseDurationField;
    
    public string digitsDetected {
        get {
            return this.digitsDetectedField;
        }
        set {
            this.digitsDetectedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("digitsDurationItem", IsNullable=false)]
    public long[] digitsDuration {
        get {
            return this.digitsDurationField;
        }
        set {
            this.digitsDurationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("digitsPauseDurationItem", IsNullable=false)]
    public long[] digitsPauseDuration {
        get {
            return this.digitsPauseDurationField;
        }
        set {
            this.digitsPauseDurationField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class DisplayAttributeList {
    
    private long physicalBaseRowNumberField;
    
    private bool physicalBaseRowNumberFieldSpecified;
    
    private long physicalBaseColumnNumberField;
    
    private bool physicalBaseColumnNumberFieldSpecified;
    
    private long offsetField;
    
    private bool offsetFieldSpecified;
    
    public long physicalBaseRowNumber {
        get {
            return this.physicalBaseRowNumberField;
        }
        set {
            this.physicalBaseRowNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalBaseRowNumberSpecified {
        get {
            return this.physicalBaseRowNumberFieldSpecified;
        }
        set {
            this.physicalBaseRowNumberFieldSpecified = value;
        }
    }
    
    public long physicalBaseColumnNumber {
        get {
            return this.physicalBaseColumnNumberField;
        }
        set {
            this.physicalBaseColumnNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalBaseColumnNumberSpecified {
        get {
            return this.physicalBaseColumnNumberFieldSpecified;
        }
        set {
            this.physicalBaseColumnNumberFieldSpecified = value;
        }
    }
    
    public long offset {
        get {
            return this.offsetField;
        }
        set {
            this.offsetField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool offsetSpecified {
        get {
            return this.offsetFieldSpecified;
        }
        set {
            this.offsetFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class DisplayAttribute {
    
    private string displayIDField;
    
    private long physicalBaseRowNumberField;
    
    private bool physicalBaseRowNumberFieldSpecified;
    
    private long physicalBaseColumnNumberField;
    
    private bool physicalBaseColumnNumberFieldSpecified;
    
    private long offsetField;
    
    private bool offsetFieldSpecified;
    
    public string displayID {
        get {
            return this.displayIDField;
        }
        set {
            this.displayIDField = value;
        }
    }
    
    public long physicalBaseRowNumber {
        get {
            return this.physicalBaseRowNumberField;
        }
        set {
            this.physicalBaseRowNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalBaseRowNumberSpecified {
        get {
            return this.physicalBaseRowNumberFieldSpecified;
        }
        set {
            this.physicalBaseRowNumberFieldSpecified = value;
        }
    }
    
    public long physicalBaseColumnNumber {
        get {
            return this.physicalBaseColumnNumberField;
        }
        set {
            this.physicalBaseColumnNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalBaseColumnNumberSpecified {
        get {
            return this.physicalBaseColumnNumberFieldSpecified;
        }
        set {
            this.physicalBaseColumnNumberFieldSpecified = value;
        }
    }
    
    public long offset {
        get {
            return this.offsetField;
        }
        set {
            this.offsetField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool offsetSpecified {
        get {
            return this.offsetFieldSpecified;
        }
        set {
            this.offsetFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class IOCrossRefID {
    
    private string itemField;
    
    private ItemChoiceType7 itemElementNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("computerProvided", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("switchProvided", typeof(string))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public string Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType7 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class ForwardListItem {
    
    private ForwardingType forwardingTypeField;
    
    private bool forwardingTypeFieldSpecified;
    
    private bool forwardStatusField;
    
    private DeviceID forwardDNField;
    
    private ForwardDefault forwardDefaultField;
    
    private bool forwardDefaultFieldSpecified;
    
    private long ringCountField;
    
    private bool ringCountFieldSpecified;
    
    private string ringDurationField;
    
    public ForwardingType forwardingType {
        get {
            return this.forwardingTypeField;
        }
        set {
            this.forwardingTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool forwardingTypeSpecified {
        get {
            return this.forwardingTypeFieldSpecified;
        }
        set {
            this.forwardingTypeFieldSpecified = value;
        }
    }
    
    public bool forwardStatus {
        get {
            return this.forwardStatusField;
        }
        set {
            this.forwardStatusField = value;
        }
    }
    
    public DeviceID forwardDN {
        get {
            return this.forwardDNField;
        }
        set {
            this.forwardDNField = value;
        }
    }
    
    public ForwardDefault forwardDefault {
        get {
            return this.forwardDefaultField;
        }
        set {
            this.forwardDefaultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool forwardDefaultSpecified {
        get {
            return this.forwardDefaultFieldSpecified;
        }
        set {
            this.forwardDefaultFieldSpecified = value;
        }
    }
    
    public long ringCount {
        get {
            return this.ringCountField;
        }
        set {
            this.ringCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ringCountSpecified {
        get {
            return this.ringCountFieldSpecified;
        }
        set {
            this.ringCountFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ringDuration {
        get {
            return this.ringDurationField;
        }
        set {
            this.ringDurationField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class CallOrigination {
    
    private bool internalField;
    
    private bool internalFieldSpecified;
    
    private bool externalField;
    
    private bool externalFieldSpecified;
    
    public bool @internal {
        get {
            return this.internalField;
        }
        set {
            this.internalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool internalSpecified {
        get {
            return this.internalFieldSpecified;
        }
        set {
            this.internalFieldSpecified = value;
        }
    }
    
    public bool external {
        get {
            return this.externalField;
        }
        set {
            this.externalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool externalSpecified {
        get {
            return this.externalFieldSpecified;
        }
        set {
            this.externalFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class CallBackListItem {
    
    private DeviceID originatingDeviceField;
    
    private DeviceID targetDeviceField;
    
    private bool callBackMessageIndicatorField;
    
    private bool callBackMessageIndicatorFieldSpecified;
    
    public DeviceID originatingDevice {
        get {
            return this.originatingDeviceField;
        }
        set {
            this.originatingDeviceField = value;
        }
    }
    
    public DeviceID targetDevice {
        get {
            return this.targetDeviceField;
        }
        set {
            this.targetDeviceField = value;
        }
    }
    
    public bool callBackMessageIndicator {
        get {
            return this.callBackMessageIndicatorField;
        }
        set {
            this.callBackMessageIndicatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callBackMessageIndicatorSpecified {
        get {
            return this.callBackMessageIndicatorFieldSpecified;
        }
        set {
            this.callBackMessageIndicatorFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class AgentInfo {
    
    private DeviceID acdGroupField;
    
    private AgentState agentStateField;
    
    private PendingAgentState pendingAgentStateField;
    
    private bool pendingAgentStateFieldSpecified;
    
    private AgentStateCondition agentStateConditionField;
    
    private bool agentStateConditionFieldSpecified;
    
    public DeviceID acdGroup {
        get {
            return this.acdGroupField;
        }
        set {
            this.acdGroupField = value;
        }
    }
    
    public AgentState agentState {
        get {
            return this.agentStateField;
        }
        set {
            this.agentStateField = value;
        }
    }
    
    public PendingAgentState pendingAgentState {
        get {
            return this.pendingAgentStateField;
        }
        set {
            this.pendingAgentStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool pendingAgentStateSpecified {
        get {
            return this.pendingAgentStateFieldSpecified;
        }
        set {
            this.pendingAgentStateFieldSpecified = value;
        }
    }
    
    public AgentStateCondition agentStateCondition {
        get {
            return this.agentStateConditionField;
        }
        set {
            this.agentStateConditionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool agentStateConditionSpecified {
        get {
            return this.agentStateConditionFieldSpecified;
        }
        set {
            this.agentStateConditionFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class AgentStateEntry {
    
    private string agentIDField;
    
    private bool loggedOnStateField;
    
    private AgentInfo[] agentInfoField;
    
    public string agentID {
        get {
            return this.agentIDField;
        }
        set {
            this.agentIDField = value;
        }
    }
    
    public bool loggedOnState {
        get {
            return this.loggedOnStateField;
        }
        set {
            this.loggedOnStateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("agentInfoItem", IsNullable=false)]
    public AgentInfo[] agentInfo {
        get {
            return this.agentInfoField;
        }
        set {
            this.agentInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class MicrophoneGain {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElementAttribute("micGainAbs", typeof(short))]
    [System.Xml.Serialization.XmlElementAttribute("micGainInc", typeof(MicGainInc))]
    public object Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class SpeakerVolumeItem {
    
    private string auditoryApparatusField;
    
    private short speakerVolAbsField;
    
    private bool speakerVolAbsFieldSpecified;
    
    public string auditoryApparatus {
        get {
            return this.auditoryApparatusField;
        }
        set {
            this.auditoryApparatusField = value;
        }
    }
    
    public short speakerVolAbs {
        get {
            return this.speakerVolAbsField;
        }
        set {
            this.speakerVolAbsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool speakerVolAbsSpecified {
        get {
            return this.speakerVolAbsFieldSpecified;
        }
        set {
            this.speakerVolAbsFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class SpeakerMuteItem {
    
    private string auditoryApparatusField;
    
    private bool speakerMuteOnField;
    
    public string auditoryApparatus {
        get {
            return this.auditoryApparatusField;
        }
        set {
            this.auditoryApparatusField = value;
        }
    }
    
    public bool speakerMuteOn {
        get {
            return this.speakerMuteOnField;
        }
        set {
            this.speakerMuteOnField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class RingerStatusItem {
    
    private string ringerField;
    
    private RingMode ringModeField;
    
    private string ringCountField;
    
    private string ringDurationField;
    
    private long ringPatternField;
    
    private bool ringPatternFieldSpecified;
    
    private string ringVolAbsField;
    
    public string ringer {
        get {
            return this.ringerField;
        }
        set {
            this.ringerField = value;
        }
    }
    
    public RingMode ringMode {
        get {
            return this.ringModeField;
        }
        set {
            this.ringModeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ringCount {
        get {
            return this.ringCountField;
        }
        set {
            this.ringCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ringDuration {
        get {
            return this.ringDurationField;
        }
        set {
            this.ringDurationField = value;
        }
    }
    
    public long ringPattern {
        get {
            return this.ringPatternField;
        }
        set {
            this.ringPatternField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ringPatternSpecified {
        get {
            return this.ringPatternFieldSpecified;
        }
        set {
            this.ringPatternFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ringVolAbs {
        get {
            return this.ringVolAbsField;
        }
        set {
            this.ringVolAbsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class MicrophoneMuteItem {
    
    private string auditoryApparatusField;
    
    private bool microphoneMuteOnField;
    
    public string auditoryApparatus {
        get {
            return this.auditoryApparatusField;
        }
        set {
            this.auditoryApparatusField = value;
        }
    }
    
    public bool microphoneMuteOn {
        get {
            return this.microphoneMuteOnField;
        }
        set {
            this.microphoneMuteOnField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class MicrophoneGainItem {
    
    private string auditoryApparatusField;
    
    private short micGainAbsField;
    
    private bool micGainAbsFieldSpecified;
    
    public string auditoryApparatus {
        get {
            return this.auditoryApparatusField;
        }
        set {
            this.auditoryApparatusField = value;
        }
    }
    
    public short micGainAbs {
        get {
            return this.micGainAbsField;
        }
        set {
            this.micGainAbsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool micGainAbsSpecified {
        get {
            return this.micGainAbsFieldSpecified;
        }
        set {
            this.micGainAbsFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class LampModeItem {
    
    private string lampField;
    
    private short lampModeField;
    
    private LampBrightness lampBrightnessField;
    
    private bool lampBrightnessFieldSpecified;
    
    private short lampColorField;
    
    private bool lampColorFieldSpecified;
    
    private string buttonField;
    
    public string lamp {
        get {
            return this.lampField;
        }
        set {
            this.lampField = value;
        }
    }
    
    public short lampMode {
        get {
            return this.lampModeField;
        }
        set {
            this.lampModeField = value;
        }
    }
    
    public LampBrightness lampBrightness {
        get {
            return this.lampBrightnessField;
        }
        set {
            this.lampBrightnessField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lampBrightnessSpecified {
        get {
            return this.lampBrightnessFieldSpecified;
        }
        set {
            this.lampBrightnessFieldSpecified = value;
        }
    }
    
    public short lampColor {
        get {
            return this.lampColorField;
        }
        set {
            this.lampColorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lampColorSpecified {
        get {
            return this.lampColorFieldSpecified;
        }
        set {
            this.lampColorFieldSpecified = value;
        }
    }
    
    public string button {
        get {
            return this.buttonField;
        }
        set {
            this.buttonField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class LampItem {
    
    private string lampField;
    
    private string lampLabelField;
    
    private string buttonField;
    
    private short lampColorField;
    
    private bool lampColorFieldSpecified;
    
    public string lamp {
        get {
            return this.lampField;
        }
        set {
            this.lampField = value;
        }
    }
    
    public string lampLabel {
        get {
            return this.lampLabelField;
        }
        set {
            this.lampLabelField = value;
        }
    }
    
    public string button {
        get {
            return this.buttonField;
        }
        set {
            this.buttonField = value;
        }
    }
    
    public short lampColor {
        get {
            return this.lampColorField;
        }
        set {
            this.lampColorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lampColorSpecified {
        get {
            return this.lampColorFieldSpecified;
        }
        set {
            this.lampColorFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class HookswitchStatusItem {
    
    private string hookswitchField;
    
    private bool hookswitchOnHookField;
    
    public string hookswitch {
        get {
            return this.hookswitchField;
        }
        set {
            this.hookswitchField = value;
        }
    }
    
    public bool hookswitchOnHook {
        get {
            return this.hookswitchOnHookField;
        }
        set {
            this.hookswitchOnHookField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class DisplayListItem {
    
    private string displayIDField;
    
    private long logicalRowsField;
    
    private long logicalColumnsField;
    
    private long physicalRowsField;
    
    private bool physicalRowsFieldSpecified;
    
    private long physicalColumnsField;
    
    private bool physicalColumnsFieldSpecified;
    
    private long physicalBaseRowNumberField;
    
    private bool physicalBaseRowNumberFieldSpecified;
    
    private long physicalBaseColumnNumberField;
    
    private bool physicalBaseColumnNumberFieldSpecified;
    
    private CharacterSet characterSetField;
    
    private bool characterSetFieldSpecified;
    
    private string contentsOfDisplayField;
    
    public string displayID {
        get {
            return this.displayIDField;
        }
        set {
            this.displayIDField = value;
        }
    }
    
    public long logicalRows {
        get {
            return this.logicalRowsField;
        }
        set {
            this.logicalRowsField = value;
        }
    }
    
    public long logicalColumns {
        get {
            return this.logicalColumnsField;
        }
        set {
            this.logicalColumnsField = value;
        }
    }
    
    public long physicalRows {
        get {
            return this.physicalRowsField;
        }
        set {
            this.physicalRowsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalRowsSpecified {
        get {
            return this.physicalRowsFieldSpecified;
        }
        set {
            this.physicalRowsFieldSpecified = value;
        }
    }
    
    public long physicalColumns {
        get {
            return this.physicalColumnsField;
        }
        set {
            this.physicalColumnsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalColumnsSpecified {
        get {
            return this.physicalColumnsFieldSpecified;
        }
        set {
            this.physicalColumnsFieldSpecified = value;
        }
    }
    
    public long physicalBaseRowNumber {
        get {
            return this.physicalBaseRowNumberField;
        }
        set {
            this.physicalBaseRowNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalBaseRowNumberSpecified {
        get {
            return this.physicalBaseRowNumberFieldSpecified;
        }
        set {
            this.physicalBaseRowNumberFieldSpecified = value;
        }
    }
    
    public long physicalBaseColumnNumber {
        get {
            return this.physicalBaseColumnNumberField;
        }
        set {
            this.physicalBaseColumnNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool physicalBaseColumnNumberSpecified {
        get {
            return this.physicalBaseColumnNumberFieldSpecified;
        }
        set {
            this.physicalBaseColumnNumberFieldSpecified = value;
        }
    }
    
    public CharacterSet characterSet {
        get {
            return this.characterSetField;
        }
        set {
            this.characterSetField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool characterSetSpecified {
        get {
            return this.characterSetFieldSpecified;
        }
        set {
            this.characterSetFieldSpecified = value;
        }
    }
    
    public string contentsOfDisplay {
        get {
            return this.contentsOfDisplayField;
        }
        set {
            this.contentsOfDisplayField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class ButtonItem {
    
    private string buttonField;
    
    private string buttonLabelField;
    
    private bool buttonLabelSettableField;
    
    private bool buttonLabelSettableFieldSpecified;
    
    private string buttonFunctionField;
    
    private DeviceID buttonAssociatedNumberField;
    
    private bool buttonAssociatedNumberSettableField;
    
    private bool buttonAssociatedNumberSettableFieldSpecified;
    
    private bool buttonPressIndicatorField;
    
    private bool buttonPressIndicatorFieldSpecified;
    
    private string[] lampListField;
    
    public string button {
        get {
            return this.buttonField;
        }
        set {
            this.buttonField = value;
        }
    }
    
    public string buttonLabel {
        get {
            return this.buttonLabelField;
        }
        set {
            this.buttonLabelField = value;
        }
    }
    
    public bool buttonLabelSettable {
        get {
            return this.buttonLabelSettableField;
        }
        set {
            this.buttonLabelSettableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool buttonLabelSettableSpecified {
        get {
            return this.buttonLabelSettableFieldSpecified;
        }
        set {
            this.buttonLabelSettableFieldSpecified = value;
        }
    }
    
    public string buttonFunction {
        get {
            return this.buttonFunctionField;
        }
        set {
            this.buttonFunctionField = value;
        }
    }
    
    public DeviceID buttonAssociatedNumber {
        get {
            return this.buttonAssociatedNumberField;
        }
        set {
            this.buttonAssociatedNumberField = value;
        }
    }
    
    public bool buttonAssociatedNumberSettable {
        get {
            return this.buttonAssociatedNumberSettableField;
        }
        set {
            this.buttonAssociatedNumberSettableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool buttonAssociatedNumberSettableSpecified {
        get {
            return this.buttonAssociatedNumberSettableFieldSpecified;
        }
        set {
            this.buttonAssociatedNumberSettableFieldSpecified = value;
        }
    }
    
    public bool buttonPressIndicator {
        get {
            return this.buttonPressIndicatorField;
        }
        set {
            this.buttonPressIndicatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool buttonPressIndicatorSpecified {
        get {
            return this.buttonPressIndicatorFieldSpecified;
        }
        set {
            this.buttonPressIndicatorFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("lampID", IsNullable=false)]
    public string[] lampList {
        get {
            return this.lampListField;
        }
        set {
            this.lampListField = value;
        }
    }
}

#pragma warning restore 1591
