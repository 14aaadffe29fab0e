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
    [System.Xml.Serialization.XmlRootAttribute("SnapshotCallData", Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable=false)]
    public partial class SnapshotCallDataList {
        
        private SnapshotCallResponseInfo[] snapshotCallResponseInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute("snapshotCallResponseInfo")]
        public SnapshotCallResponseInfo[] snapshotCallResponseInfo {
            get {
                return this.snapshotCallResponseInfoField;
            }
            set {
                this.snapshotCallResponseInfoField = value;
            }
        }
    }
}
