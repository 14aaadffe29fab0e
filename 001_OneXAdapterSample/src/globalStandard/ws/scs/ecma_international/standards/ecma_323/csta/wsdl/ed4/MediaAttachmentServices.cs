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
    public partial class MediaAttachmentServices {
        
        private bool attachMediaServiceField;
        
        private bool attachMediaServiceFieldSpecified;
        
        private bool detachMediaServiceField;
        
        private bool detachMediaServiceFieldSpecified;
        
        public bool attachMediaService {
            get {
                return this.attachMediaServiceField;
            }
            set {
                this.attachMediaServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attachMediaServiceSpecified {
            get {
                return this.attachMediaServiceFieldSpecified;
            }
            set {
                this.attachMediaServiceFieldSpecified = value;
            }
        }
        
        public bool detachMediaService {
            get {
                return this.detachMediaServiceField;
            }
            set {
                this.detachMediaServiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detachMediaServiceSpecified {
            get {
                return this.detachMediaServiceFieldSpecified;
            }
            set {
                this.detachMediaServiceFieldSpecified = value;
            }
        }
    }
}
