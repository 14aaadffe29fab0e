/*
 * Builds the MakeCall request body. Child elements follow property declaration order: calling
 * device, called number, media characteristics, autoOriginate, correlator data and subject. Null
 * references are left out, but autoOriginate is a non-nullable enum with one member, so
 * doNotPrompt is always written.
 */
using System;
using System.Xml.Serialization;

namespace XML.makeCall
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [XmlRoot("MakeCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public class MakeCall
    {
        public DeviceID callingDevice { get; set; }

        public DeviceID calledDirectoryNumber { get; set; }

        public MediaCallCharacteristics mediaCallCharacteristics { get; set; }

        public AutoOriginate autoOriginate { get; set; }

        public CorrelatorData correlatorData { get; set; }

        public string subjectOfCall { get; set; }
    }
}
