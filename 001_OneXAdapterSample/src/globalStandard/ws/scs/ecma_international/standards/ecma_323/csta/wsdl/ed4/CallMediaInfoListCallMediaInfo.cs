using System;
using System.Xml.Serialization;

#pragma warning disable 1591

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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public partial class CallMediaInfoListCallMediaInfo {
        
        private MediaServiceType mediaServiceTypeField;
        
        private long mediaServiceVersionField;
        
        private bool mediaServiceVersionFieldSpecified;
        
        private string mediaServiceInstanceField;
        
        private string mediaStreamIDField;
        
        private ConnectionInformation connectionInformationField;
        
        public MediaServiceType mediaServiceType {
            get {
                return this.mediaServiceTypeField;
            }
            set {
                this.mediaServiceTypeField = value;
            }
        }
        
        public long mediaServiceVersion {
            get {
                return this.mediaServiceVersionField;
            }
            set {
                this.mediaServiceVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaServiceVersionSpecified {
            get {
                return this.mediaServiceVersionFieldSpecified;
            }
            set {
                this.mediaServiceVersionFieldSpecified = value;
            }
        }
        
        public string mediaServiceInstance {
            get {
                return this.mediaServiceInstanceField;
            }
            set {
                this.mediaServiceInstanceField = value;
            }
        }
        
        public string mediaStreamID {
            get {
                return this.mediaStreamIDField;
            }
            set {
                this.mediaStreamIDField = value;
            }
        }
        
        public ConnectionInformation connectionInformation {
            get {
                return this.connectionInformationField;
            }
            set {
                this.connectionInformationField = value;
            }
        }
    }
}
#pragma warning restore 1591
