namespace globalStandard.ws.scs.ecma_international.standards.ecma_323.csta.wsdl.ed4 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class CallAssociatedServices {
        
        private bool associateDataField;
        
        private bool associateDataFieldSpecified;
        
        private bool cancelTelephonyTonesField;
        
        private bool cancelTelephonyTonesFieldSpecified;
        
        private bool generateDigitsField;
        
        private bool generateDigitsFieldSpecified;
        
        private bool generateTelephonyTonesField;
        
        private bool generateTelephonyTonesFieldSpecified;
        
        private bool sendUserInformationField;
        
        private bool sendUserInformationFieldSpecified;
        
        private bool changeConnectionInformationField;
        
        private bool changeConnectionInformationFieldSpecified;
        
        public bool associateData {
            get {
                return this.associateDataField;
            }
            set {
                this.associateDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool associateDataSpecified {
            get {
                return this.associateDataFieldSpecified;
            }
            set {
                this.associateDataFieldSpecified = value;
            }
        }
        
        public bool cancelTelephonyTones {
            get {
                return this.cancelTelephonyTonesField;
            }
            set {
                this.cancelTelephonyTonesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cancelTelephonyTonesSpecified {
            get {
                return this.cancelTelephonyTonesFieldSpecified;
            }
            set {
                this.cancelTelephonyTonesFieldSpecified = value;
            }
        }
        
        public bool generateDigits {
            get {
                return this.generateDigitsField;
            }
            set {
                this.generateDigitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generateDigitsSpecified {
            get {
                return this.generateDigitsFieldSpecified;
            }
            set {
                this.generateDigitsFieldSpecified = value;
            }
        }
        
        public bool generateTelephonyTones {
            get {
                return this.generateTelephonyTonesField;
            }
            set {
                this.generateTelephonyTonesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generateTelephonyTonesSpecified {
            get {
                return this.generateTelephonyTonesFieldSpecified;
            }
            set {
                this.generateTelephonyTonesFieldSpecified = value;
            }
        }
        
        public bool sendUserInformation {
            get {
                return this.sendUserInformationField;
            }
            set {
                this.sendUserInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendUserInformationSpecified {
            get {
                return this.sendUserInformationFieldSpecified;
            }
            set {
                this.sendUserInformationFieldSpecified = value;
            }
        }
        
        public bool changeConnectionInformation {
            get {
                return this.changeConnectionInformationField;
            }
            set {
                this.changeConnectionInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeConnectionInformationSpecified {
            get {
                return this.changeConnectionInformationFieldSpecified;
            }
            set {
                this.changeConnectionInformationFieldSpecified = value;
            }
        }
    }
}
