using System;
using System.Xml.Serialization;
using System.Xml;

namespace OneXAdapterSample
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlRootAttribute("ConsultationCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public partial class ConsultationCall
    {

        private ConnectionID existingCallField;

        private DeviceID consultedDeviceField;

        private bool connectionReservationField;

        private bool connectionReservationFieldSpecified;

        private byte[] accountCodeField;

        private byte[] authCodeField;

        private CorrelatorData correlatorDataField;

        private UserData userDataField;

        private CallCharacteristics callCharacteristicsField;

        private MediaCallCharacteristics mediaCallCharacteristicsField;

        private ConnectionInformation callingConnectionInfoField;

        private ConsultOptions consultOptionsField;

        private bool consultOptionsFieldSpecified;

        private string subjectOfCallField;

        private string languagePreferencesField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public ConnectionID existingCall
        {
            get
            {
                return this.existingCallField;
            }
            set
            {
                this.existingCallField = value;
            }
        }

        /// <remarks/>
        public DeviceID consultedDevice
        {
            get
            {
                return this.consultedDeviceField;
            }
            set
            {
                this.consultedDeviceField = value;
            }
        }

        /// <remarks/>
        public bool connectionReservation
        {
            get
            {
                return this.connectionReservationField;
            }
            set
            {
                this.connectionReservationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionReservationSpecified
        {
            get
            {
                return this.connectionReservationFieldSpecified;
            }
            set
            {
                this.connectionReservationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
        public byte[] accountCode
        {
            get
            {
                return this.accountCodeField;
            }
            set
            {
                this.accountCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
        public byte[] authCode
        {
            get
            {
                return this.authCodeField;
            }
            set
            {
                this.authCodeField = value;
            }
        }

        /// <remarks/>
        public CorrelatorData correlatorData
        {
            get
            {
                return this.correlatorDataField;
            }
            set
            {
                this.correlatorDataField = value;
            }
        }

        /// <remarks/>
        public UserData userData
        {
            get
            {
                return this.userDataField;
            }
            set
            {
                this.userDataField = value;
            }
        }

        /// <remarks/>
        public CallCharacteristics callCharacteristics
        {
            get
            {
                return this.callCharacteristicsField;
            }
            set
            {
                this.callCharacteristicsField = value;
            }
        }

        /// <remarks/>
        public MediaCallCharacteristics mediaCallCharacteristics
        {
            get
            {
                return this.mediaCallCharacteristicsField;
            }
            set
            {
                this.mediaCallCharacteristicsField = value;
            }
        }

        /// <remarks/>
        public ConnectionInformation callingConnectionInfo
        {
            get
            {
                return this.callingConnectionInfoField;
            }
            set
            {
                this.callingConnectionInfoField = value;
            }
        }

        /// <remarks/>
        public ConsultOptions consultOptions
        {
            get
            {
                return this.consultOptionsField;
            }
            set
            {
                this.consultOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consultOptionsSpecified
        {
            get
            {
                return this.consultOptionsFieldSpecified;
            }
            set
            {
                this.consultOptionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string subjectOfCall
        {
            get
            {
                return this.subjectOfCallField;
            }
            set
            {
                this.subjectOfCallField = value;
            }
        }

        /// <remarks/>
        public string languagePreferences
        {
            get
            {
                return this.languagePreferencesField;
            }
            set
            {
                this.languagePreferencesField = value;
            }
        }

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }
}
