[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class SupplServiceInfo {
    
    private bool normalCallField;
    
    private bool normalCallFieldSpecified;
    
    private bool consultationCallField;
    
    private bool consultationCallFieldSpecified;
    
    private bool transferCallField;
    
    private bool transferCallFieldSpecified;
    
    private bool callCompletionField;
    
    private bool callCompletionFieldSpecified;
    
    private bool callForwardingField;
    
    private bool callForwardingFieldSpecified;
    
    private bool callDiversionField;
    
    private bool callDiversionFieldSpecified;
    
    private bool conferencingField;
    
    private bool conferencingFieldSpecified;
    
    private bool intrusionField;
    
    private bool intrusionFieldSpecified;
    
    private bool userUserInfoField;
    
    private bool userUserInfoFieldSpecified;
    
    private bool otherField;
    
    private bool otherFieldSpecified;
    
    public bool normalCall {
        get {
            return this.normalCallField;
        }
        set {
            this.normalCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool normalCallSpecified {
        get {
            return this.normalCallFieldSpecified;
        }
        set {
            this.normalCallFieldSpecified = value;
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
    
    public bool callCompletion {
        get {
            return this.callCompletionField;
        }
        set {
            this.callCompletionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callCompletionSpecified {
        get {
            return this.callCompletionFieldSpecified;
        }
        set {
            this.callCompletionFieldSpecified = value;
        }
    }
    
    public bool callForwarding {
        get {
            return this.callForwardingField;
        }
        set {
            this.callForwardingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callForwardingSpecified {
        get {
            return this.callForwardingFieldSpecified;
        }
        set {
            this.callForwardingFieldSpecified = value;
        }
    }
    
    public bool callDiversion {
        get {
            return this.callDiversionField;
        }
        set {
            this.callDiversionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool callDiversionSpecified {
        get {
            return this.callDiversionFieldSpecified;
        }
        set {
            this.callDiversionFieldSpecified = value;
        }
    }
    
    public bool conferencing {
        get {
            return this.conferencingField;
        }
        set {
            this.conferencingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool conferencingSpecified {
        get {
            return this.conferencingFieldSpecified;
        }
        set {
            this.conferencingFieldSpecified = value;
        }
    }
    
    public bool intrusion {
        get {
            return this.intrusionField;
        }
        set {
            this.intrusionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool intrusionSpecified {
        get {
            return this.intrusionFieldSpecified;
        }
        set {
            this.intrusionFieldSpecified = value;
        }
    }
    
    public bool userUserInfo {
        get {
            return this.userUserInfoField;
        }
        set {
            this.userUserInfoField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool userUserInfoSpecified {
        get {
            return this.userUserInfoFieldSpecified;
        }
        set {
            this.userUserInfoFieldSpecified = value;
        }
    }
    
    public bool other {
        get {
            return this.otherField;
        }
        set {
            this.otherField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool otherSpecified {
        get {
            return this.otherFieldSpecified;
        }
        set {
            this.otherFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class NumberOfCurrencyUnits {
    
    private string currencyTypeField;
    
    private long currencyAmountField;
    
    private currencyMultiplierEnum currencyMultiplierField;
    
    public string currencyType {
        get {
            return this.currencyTypeField;
        }
        set {
            this.currencyTypeField = value;
        }
    }
    
    public long currencyAmount {
        get {
            return this.currencyAmountField;
        }
        set {
            this.currencyAmountField = value;
        }
    }
    
    public currencyMultiplierEnum currencyMultiplier {
        get {
            return this.currencyMultiplierField;
        }
        set {
            this.currencyMultiplierField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class NumberOfChargingUnits {
    
    private ChargingUnitsRecord[] chargingUnitsRecordField;
    
    [System.Xml.Serialization.XmlElementAttribute("chargingUnitsRecord")]
    public ChargingUnitsRecord[] chargingUnitsRecord {
        get {
            return this.chargingUnitsRecordField;
        }
        set {
            this.chargingUnitsRecordField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class ChargingUnitsRecord {
    
    private long chargingUnitsField;
    
    private string typeOfUnitsField;
    
    public long chargingUnits {
        get {
            return this.chargingUnitsField;
        }
        set {
            this.chargingUnitsField = value;
        }
    }
    
    public string typeOfUnits {
        get {
            return this.typeOfUnitsField;
        }
        set {
            this.typeOfUnitsField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class NumberUnits {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElementAttribute("numberOfChargeUnits", typeof(NumberOfChargingUnits))]
    [System.Xml.Serialization.XmlElementAttribute("numberOfCurrencyUnits", typeof(NumberOfCurrencyUnits))]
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
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class ChargingInfo {
    
    private NumberUnits numberUnitsField;
    
    private typeOfChargingInfoEnum typeOfChargingInfoField;
    
    public NumberUnits numberUnits {
        get {
            return this.numberUnitsField;
        }
        set {
            this.numberUnitsField = value;
        }
    }
    
    public typeOfChargingInfoEnum typeOfChargingInfo {
        get {
            return this.typeOfChargingInfoField;
        }
        set {
            this.typeOfChargingInfoField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class NodeNumber {
    
    private long area0Field;
    
    private bool area0FieldSpecified;
    
    private long area1Field;
    
    private bool area1FieldSpecified;
    
    private long area2Field;
    
    private bool area2FieldSpecified;
    
    public long area0 {
        get {
            return this.area0Field;
        }
        set {
            this.area0Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool area0Specified {
        get {
            return this.area0FieldSpecified;
        }
        set {
            this.area0FieldSpecified = value;
        }
    }
    
    public long area1 {
        get {
            return this.area1Field;
        }
        set {
            this.area1Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool area1Specified {
        get {
            return this.area1FieldSpecified;
        }
        set {
            this.area1FieldSpecified = value;
        }
    }
    
    public long area2 {
        get {
            return this.area2Field;
        }
        set {
            this.area2Field = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool area2Specified {
        get {
            return this.area2FieldSpecified;
        }
        set {
            this.area2FieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class ChargedDevice {
    
    private DeviceID itemField;
    
    private ItemChoiceType4 itemElementNameField;
    
    [System.Xml.Serialization.XmlElementAttribute("nonOperator", typeof(DeviceID))]
    [System.Xml.Serialization.XmlElementAttribute("operator", typeof(DeviceID))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
    public DeviceID Item {
        get {
            return this.itemField;
        }
        set {
            this.itemField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemChoiceType4 ItemElementName {
        get {
            return this.itemElementNameField;
        }
        set {
            this.itemElementNameField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class CDRInformationItem {
    
    private string recordNumberField;
    
    private string recordCreationTimeField;
    
    private CallingDeviceID callingDeviceField;
    
    private CalledDeviceID calledDeviceField;
    
    private AssociatedCallingDeviceID associatedCallingDeviceField;
    
    private AssociatedCalledDeviceID associatedCalledDeviceField;
    
    private NetworkCallingDeviceID networkCallingDeviceField;
    
    private NetworkCalledDeviceID networkCalledDeviceField;
    
    private CallCharacteristics callCharacteristicsField;
    
    private MediaCallCharacteristics mediaCallCharacteristicsField;
    
    private ChargedDevice chargedDeviceField;
    
    private ConnectionID recordedCallField;
    
    private NodeNumber nodeNumberField;
    
    private long tariffTableField;
    
    private bool tariffTableFieldSpecified;
    
    private string connectionStartField;
    
    private string connectionEndField;
    
    private long connectionDurationField;
    
    private bool connectionDurationFieldSpecified;
    
    private string accessCodeField;
    
    private long carrierField;
    
    private bool carrierFieldSpecified;
    
    private long selectedRouteField;
    
    private bool selectedRouteFieldSpecified;
    
    private BillingID billingIDField;
    
    private bool billingIDFieldSpecified;
    
    private ChargingInfo chargingInfoField;
    
    private SupplServiceInfo supplServiceInfoField;
    
    private ReasonForTerm reasonForTermField;
    
    private bool reasonForTermFieldSpecified;
    
    private byte[] authCodeField;
    
    private byte[] accountInfoField;
    
    private DeviceCategory deviceCategoryField;
    
    private bool deviceCategoryFieldSpecified;
    
    private NamedDeviceTypes namedDeviceTypesField;
    
    private bool namedDeviceTypesFieldSpecified;
    
    private DeviceID operatorDeviceField;
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string recordNumber {
        get {
            return this.recordNumberField;
        }
        set {
            this.recordNumberField = value;
        }
    }
    
    public string recordCreationTime {
        get {
            return this.recordCreationTimeField;
        }
        set {
            this.recordCreationTimeField = value;
        }
    }
    
    public CallingDeviceID callingDevice {
        get {
            return this.callingDeviceField;
        }
        set {
            this.callingDeviceField = value;
        }
    }
    
    public CalledDeviceID calledDevice {
        get {
            return this.calledDeviceField;
        }
        set {
            this.calledDeviceField = value;
        }
    }
    
    public AssociatedCallingDeviceID associatedCallingDevice {
        get {
            return this.associatedCallingDeviceField;
        }
        set {
            this.associatedCallingDeviceField = value;
        }
    }
    
    public AssociatedCalledDeviceID associatedCalledDevice {
        get {
            return this.associatedCalledDeviceField;
        }
        set {
            this.associatedCalledDeviceField = value;
        }
    }
    
    public NetworkCallingDeviceID networkCallingDevice {
        get {
            return this.networkCallingDeviceField;
        }
        set {
            this.networkCallingDeviceField = value;
        }
    }
    
    public NetworkCalledDeviceID networkCalledDevice {
        get {
            return this.networkCalledDeviceField;
        }
        set {
            this.networkCalledDeviceField = value;
        }
    }
    
    public CallCharacteristics callCharacteristics {
        get {
            return this.callCharacteristicsField;
        }
        set {
            this.callCharacteristicsField = value;
        }
    }
    
    public MediaCallCharacteristics mediaCallCharacteristics {
        get {
            return this.mediaCallCharacteristicsField;
        }
        set {
            this.mediaCallCharacteristicsField = value;
        }
    }
    
    public ChargedDevice chargedDevice {
        get {
            return this.chargedDeviceField;
        }
        set {
            this.chargedDeviceField = value;
        }
    }
    
    public ConnectionID recordedCall {
        get {
            return this.recordedCallField;
        }
        set {
            this.recordedCallField = value;
        }
    }
    
    public NodeNumber nodeNumber {
        get {
            return this.nodeNumberField;
        }
        set {
            this.nodeNumberField = value;
        }
    }
    
    public long tariffTable {
        get {
            return this.tariffTableField;
        }
        set {
            this.tariffTableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool tariffTableSpecified {
        get {
            return this.tariffTableFieldSpecified;
        }
        set {
            this.tariffTableFieldSpecified = value;
        }
    }
    
    public string connectionStart {
        get {
            return this.connectionStartField;
        }
        set {
            this.connectionStartField = value;
        }
    }
    
    public string connectionEnd {
        get {
            return this.connectionEndField;
        }
        set {
            this.connectionEndField = value;
        }
    }
    
    public long connectionDuration {
        get {
            return this.connectionDurationField;
        }
        set {
            this.connectionDurationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool connectionDurationSpecified {
        get {
            return this.connectionDurationFieldSpecified;
        }
        set {
            this.connectionDurationFieldSpecified = value;
        }
    }
    
    public string accessCode {
        get {
            return this.accessCodeField;
        }
        set {
            this.accessCodeField = value;
        }
    }
    
    public long carrier {
        get {
            return this.carrierField;
        }
        set {
            this.carrierField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool carrierSpecified {
        get {
            return this.carrierFieldSpecified;
        }
        set {
            this.carrierFieldSpecified = value;
        }
    }
    
    public long selectedRoute {
        get {
            return this.selectedRouteField;
        }
        set {
            this.selectedRouteField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool selectedRouteSpecified {
        get {
            return this.selectedRouteFieldSpecified;
        }
        set {
            this.selectedRouteFieldSpecified = value;
        }
    }
    
    public BillingID billingID {
        get {
            return this.billingIDField;
        }
        set {
            this.billingIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool billingIDSpecified {
        get {
            return this.billingIDFieldSpecified;
        }
        set {
            this.billingIDFieldSpecified = value;
        }
    }
    
    public ChargingInfo chargingInfo {
        get {
            return this.chargingInfoField;
        }
        set {
            this.chargingInfoField = value;
        }
    }
    
    public SupplServiceInfo supplServiceInfo {
        get {
            return this.supplServiceInfoField;
        }
        set {
            this.supplServiceInfoField = value;
        }
    }
    
    public ReasonForTerm reasonForTerm {
        get {
            return this.reasonForTermField;
        }
        set {
            this.reasonForTermField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool reasonForTermSpecified {
        get {
            return this.reasonForTermFieldSpecified;
        }
        set {
            this.reasonForTermFieldSpecified = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
    public byte[] authCode {
        get {
            return this.authCodeField;
        }
        set {
            this.authCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
    public byte[] accountInfo {
        get {
            return this.accountInfoField;
        }
        set {
            this.accountInfoField = value;
        }
    }
    
    public DeviceCategory deviceCategory {
        get {
            return this.deviceCategoryField;
        }
        set {
            this.deviceCategoryField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool deviceCategorySpecified {
        get {
            return this.deviceCategoryFieldSpecified;
        }
        set {
            this.deviceCategoryFieldSpecified = value;
        }
    }
    
    public NamedDeviceTypes namedDeviceTypes {
        get {
            return this.namedDeviceTypesField;
        }
        set {
            this.namedDeviceTypesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool namedDeviceTypesSpecified {
        get {
            return this.namedDeviceTypesFieldSpecified;
        }
        set {
            this.namedDeviceTypesFieldSpecified = value;
        }
    }
    
    public DeviceID operatorDevice {
        get {
            return this.operatorDeviceField;
        }
        set {
            this.operatorDeviceField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("callingDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public class CallingDeviceID : ExtendedDeviceID {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("calledDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public class CalledDeviceID : ExtendedDeviceID {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("associatedCallingDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public class AssociatedCallingDeviceID : ExtendedDeviceID {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("associatedCalledDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public class AssociatedCalledDeviceID : ExtendedDeviceID {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("networkCallingDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public class NetworkCallingDeviceID : ExtendedDeviceID {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("networkCalledDevice", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public class NetworkCalledDeviceID : ExtendedDeviceID {
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
[System.Xml.Serialization.XmlRootAttribute("callCharacteristics", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
public class CallCharacteristics {
    
    private bool acdCallField;
    
    private bool acdCallFieldSpecified;
    
    private bool lowPriorityCallField;
    
    private bool lowPriorityCallFieldSpecified;
    
    private bool priorityCallField;
    
    private bool priorityCallFieldSpecified;
    
    private bool highPriorityCallField;
    
    private bool highPriorityCallFieldSpecified;
    
    private bool maintainanceCallField;
    
    private bool maintainanceCallFieldSpecified;
    
    private bool directAgentField;
    
    private bool directAgentFieldSpecified;
    
    private bool assistCallField;
    
    private bool assistCallFieldSpecified;
    
    private bool voiceUnitCallField;
    
    private bool voiceUnitCallFieldSpecified;
    
    private bool privateCallField;
    
    private bool privateCallFieldSpecified;
    
    private bool personalCallField;
    
    private bool personalCallFieldSpecified;
    
    private bool sensitiveCallField;
    
    private bool sensitiveCallFieldSpecified;
    
    private bool confidentialCallField;
    
    private bool confidentialCallFieldSpecified;
    
    private bool encryptedCallField;
    
    private bool encryptedCallFieldSpecified;
    
    public bool acdCall {
        get {
            return this.acdCallField;
        }
        set {
            this.acdCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool acdCallSpecified {
        get {
            return this.acdCallFieldSpecified;
        }
        set {
            this.acdCallFieldSpecified = value;
        }
    }
    
    public bool lowPriorityCall {
        get {
            return this.lowPriorityCallField;
        }
        set {
            this.lowPriorityCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool lowPriorityCallSpecified {
        get {
            return this.lowPriorityCallFieldSpecified;
        }
        set {
            this.lowPriorityCallFieldSpecified = value;
        }
    }
    
    public bool priorityCall {
        get {
            return this.priorityCallField;
        }
        set {
            this.priorityCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool priorityCallSpecified {
        get {
            return this.priorityCallFieldSpecified;
        }
        set {
            this.priorityCallFieldSpecified = value;
        }
    }
    
    public bool highPriorityCall {
        get {
            return this.highPriorityCallField;
        }
        set {
            this.highPriorityCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool highPriorityCallSpecified {
        get {
            return this.highPriorityCallFieldSpecified;
        }
        set {
            this.highPriorityCallFieldSpecified = value;
        }
    }
    
    public bool maintainanceCall {
        get {
            return this.maintainanceCallField;
        }
        set {
            this.maintainanceCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool maintainanceCallSpecified {
        get {
            return this.maintainanceCallFieldSpecified;
        }
        set {
            this.maintainanceCallFieldSpecified = value;
        }
    }
    
    public bool directAgent {
        get {
            return this.directAgentField;
        }
        set {
            this.directAgentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool directAgentSpecified {
        get {
            return this.directAgentFieldSpecified;
        }
        set {
            this.directAgentFieldSpecified = value;
        }
    }
    
    public bool assistCall {
        get {
            return this.assistCallField;
        }
        set {
            this.assistCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool assistCallSpecified {
        get {
            return this.assistCallFieldSpecified;
        }
        set {
            this.assistCallFieldSpecified = value;
        }
    }
    
    public bool voiceUnitCall {
        get {
            return this.voiceUnitCallField;
        }
        set {
            this.voiceUnitCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool voiceUnitCallSpecified {
        get {
            return this.voiceUnitCallFieldSpecified;
        }
        set {
            this.voiceUnitCallFieldSpecified = value;
        }
    }
    
    public bool privateCall {
        get {
            return this.privateCallField;
        }
        set {
            this.privateCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool privateCallSpecified {
        get {
            return this.privateCallFieldSpecified;
        }
        set {
            this.privateCallFieldSpecified = value;
        }
    }
    
    public bool personalCall {
        get {
            return this.personalCallField;
        }
        set {
            this.personalCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool personalCallSpecified {
        get {
            return this.personalCallFieldSpecified;
        }
        set {
            this.personalCallFieldSpecified = value;
        }
    }
    
    public bool sensitiveCall {
        get {
            return this.sensitiveCallField;
        }
        set {
            this.sensitiveCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool sensitiveCallSpecified {
        get {
            return this.sensitiveCallFieldSpecified;
        }
        set {
            this.sensitiveCallFieldSpecified = value;
        }
    }
    
    public bool confidentialCall {
        get {
            return this.confidentialCallField;
        }
        set {
            this.confidentialCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool confidentialCallSpecified {
        get {
            return this.confidentialCallFieldSpecified;
        }
        set {
            this.confidentialCallFieldSpecified = value;
        }
    }
    
    public bool encryptedCall {
        get {
            return this.encryptedCallField;
        }
        set {
            this.encryptedCallField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool encryptedCallSpecified {
        get {
            return this.encryptedCallFieldSpecified;
        }
        set {
            this.encryptedCallFieldSpecified = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class CSTAPrivateData {
    
    private byte[] stringField;
    
    private CSTAPrivateDataPrivate privateField;
    
    [System.Xml.Serialization.XmlElementAttribute("string", typeof(byte[]), DataType="hexBinary")]
    public byte[] @string {
        get {
            return this.stringField;
        }
        set {
            this.stringField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("private", typeof(CSTAPrivateDataPrivate))]
    public CSTAPrivateDataPrivate @private {
        get {
            return this.privateField;
        }
        set {
            this.privateField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class CSTAPrivateDataPrivate {
    
    private System.Xml.XmlElement[] anyField;
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class SecurityInfo {
    
    private object itemField;
    
    [System.Xml.Serialization.XmlElementAttribute("private", typeof(SecurityInfoPrivate))]
    [System.Xml.Serialization.XmlElementAttribute("string", typeof(byte[]), DataType="hexBinary")]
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
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public class SecurityInfoPrivate {
    
    private System.Xml.XmlElement[] anyField;
    
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlElement[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
}
