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
    public partial class GetCSTAFeaturesResponseSupportedServices
    {

        private CapExchangeServList capExchangeServListField;

        private SystemStatusServList systemStatServListField;

        private MonitoringServList monitoringServListField;

        private SnapshotServList snapshotServListField;

        private CallControlServList callControlServListField;

        private CallAssociatedServList callAssociatedServListField;

        private MediaServList mediaServListField;

        private RouteingServList routeingServListField;

        private PhysDevServList physDevServListField;

        private LogicalServList logicalServListField;

        private IOServicesServList iOServicesServListField;

        private DataCollectionServList dataCollectionServListField;

        private VoiceServList voiceServListField;

        private CDRServList cDRServListField;

        private VendorSpecificServList vendorSpecificServListField;

        /// <remarks/>
        public CapExchangeServList capExchangeServList
        {
            get
            {
                return this.capExchangeServListField;
            }
            set
            {
                this.capExchangeServListField = value;
            }
        }

        /// <remarks/>
        public SystemStatusServList systemStatServList
        {
            get
            {
                return this.systemStatServListField;
            }
            set
            {
                this.systemStatServListField = value;
            }
        }

        /// <remarks/>
        public MonitoringServList monitoringServList
        {
            get
            {
                return this.monitoringServListField;
            }
            set
            {
                this.monitoringServListField = value;
            }
        }

        /// <remarks/>
        public SnapshotServList snapshotServList
        {
            get
            {
                return this.snapshotServListField;
            }
            set
            {
                this.snapshotServListField = value;
            }
        }

        /// <remarks/>
        public CallControlServList callControlServList
        {
            get
            {
                return this.callControlServListField;
            }
            set
            {
                this.callControlServListField = value;
            }
        }

        /// <remarks/>
        public CallAssociatedServList callAssociatedServList
        {
            get
            {
                return this.callAssociatedServListField;
            }
            set
            {
                this.callAssociatedServListField = value;
            }
        }

        /// <remarks/>
        public MediaServList mediaServList
        {
            get
            {
                return this.mediaServListField;
            }
            set
            {
                this.mediaServListField = value;
            }
        }

        /// <remarks/>
        public RouteingServList routeingServList
        {
            get
            {
                return this.routeingServListField;
            }
            set
            {
                this.routeingServListField = value;
            }
        }

        /// <remarks/>
        public PhysDevServList physDevServList
        {
            get
            {
                return this.physDevServListField;
            }
            set
            {
                this.physDevServListField = value;
            }
        }

        /// <remarks/>
        public LogicalServList logicalServList
        {
            get
            {
                return this.logicalServListField;
            }
            set
            {
                this.logicalServListField = value;
            }
        }

        /// <remarks/>
        public IOServicesServList iOServicesServList
        {
            get
            {
                return this.iOServicesServListField;
            }
            set
            {
                this.iOServicesServListField = value;
            }
        }

        /// <remarks/>
        public DataCollectionServList dataCollectionServList
        {
            get
            {
                return this.dataCollectionServListField;
            }
            set
            {
                this.dataCollectionServListField = value;
            }
        }

        /// <remarks/>
        public VoiceServList voiceServList
        {
            get
            {
                return this.voiceServListField;
            }
            set
            {
                this.voiceServListField = value;
            }
        }

        /// <remarks/>
        public CDRServList cDRServList
        {
            get
            {
                return this.cDRServListField;
            }
            set
            {
                this.cDRServListField = value;
            }
        }

        /// <remarks/>
        public VendorSpecificServList vendorSpecificServList
        {
            get
            {
                return this.vendorSpecificServListField;
            }
            set
            {
                this.vendorSpecificServListField = value;
            }
        }
    }
}
