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
    [System.Xml.Serialization.XmlRootAttribute("ConnectionClearedEvent", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public partial class ConnectionClearedEvent
    {

        private string monitorCrossRefIDField;

        private ConnectionID droppedConnectionField;

        private SubjectDeviceID releasingDeviceField;

        private LocalConnectionState localConnectionInfoField;

        private bool localConnectionInfoFieldSpecified;

        private CorrelatorData correlatorDataField;

        private UserData userDataField;

        private ChargingInfo chargingInfoField;

        private EventCause causeField;

        private ServicesPermitted servicesPermittedField;

        private MediaCallCharacteristics mediaCallCharacteristicsField;

        private CallCharacteristics callCharacteristicsField;

        private ConnectionInformation droppedConnectionInfoField;

        private CallLinkageData callLinkageDataField;

        private string languagePreferencesField;

        private DeviceHistoryListItem[] deviceHistoryField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public ConnectionID droppedConnection
        {
            get
            {
                return this.droppedConnectionField;
            }
            set
            {
                this.droppedConnectionField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID releasingDevice
        {
            get
            {
                return this.releasingDeviceField;
            }
            set
            {
                this.releasingDeviceField = value;
            }
        }

        /// <remarks/>
        public LocalConnectionState localConnectionInfo
        {
            get
            {
                return this.localConnectionInfoField;
            }
            set
            {
                this.localConnectionInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localConnectionInfoSpecified
        {
            get
            {
                return this.localConnectionInfoFieldSpecified;
            }
            set
            {
                this.localConnectionInfoFieldSpecified = value;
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
        public ChargingInfo chargingInfo
        {
            get
            {
                return this.chargingInfoField;
            }
            set
            {
                this.chargingInfoField = value;
            }
        }

        /// <remarks/>
        public EventCause cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        /// <remarks/>
        public ServicesPermitted servicesPermitted
        {
            get
            {
                return this.servicesPermittedField;
            }
            set
            {
                this.servicesPermittedField = value;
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
        public ConnectionInformation droppedConnectionInfo
        {
            get
            {
                return this.droppedConnectionInfoField;
            }
            set
            {
                this.droppedConnectionInfoField = value;
            }
        }

        /// <remarks/>
        public CallLinkageData callLinkageData
        {
            get
            {
                return this.callLinkageDataField;
            }
            set
            {
                this.callLinkageDataField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public DeviceHistoryListItem[] deviceHistory
        {
            get
            {
                return this.deviceHistoryField;
            }
            set
            {
                this.deviceHistoryField = value;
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
