// Enumerations of the CSTA ed4 schema that the event and request classes name.
using System.Xml.Serialization;

/// <summary>
/// Member names are the exact XML text; any other text throws in XmlSerializer, and Deserilizer
/// then returns null for the whole event.
/// </summary>
[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
public enum LocalConnectionState
{
    alerting,
    connected,
    hold
}

/// <summary>
/// Text of the typeOfNumber attribute on a DeviceID, either dialingNumber or deviceNumber.
/// </summary>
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

/// <summary>
/// IncludeInSchema false keeps these choice enums out of generated schemas; their names match
/// choice element names.
/// </summary>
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
    /// <summary>
    /// The @ lets the C# keyword serve as the member name operator.
    /// </summary>
    @operator
}

[XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
public enum ItemChoiceType7
{
    computerProvided,
    switchProvided
}
