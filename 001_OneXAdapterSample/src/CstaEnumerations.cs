// Enumerations of the CSTA ed4 schema that the event and request classes name.
using System.Xml.Serialization;

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum LocalConnectionState
{
    alerting,
    connected,
    hold
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum typeOfNumberEnum
{
    dialingNumber,
    deviceNumber
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum MediaClassComponents
{
    audio
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
public enum ItemChoiceType1
{
    notKnown,
    notRequired,
    notSpecified,
    numberDialed,
    restricted
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
public enum ItemChoiceType4
{
    nonOperator,
    @operator
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
public enum ItemChoiceType7
{
    computerProvided,
    switchProvided
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum EventCause
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum PendingAgentState
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum pendingAgentStateEnum
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum MediaServiceType
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum ConsultOptions
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum ConnectionMode
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum ToneDetected
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum AgentState
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum AgentStateCondition
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum BillingID
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum CharacterSet
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum DeviceCategory
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum ForwardDefault
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum ForwardingType
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum LampBrightness
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum NamedDeviceTypes
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum ReasonForTerm
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum RingMode
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum currencyMultiplierEnum
{
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum typeOfChargingInfoEnum
{
}
