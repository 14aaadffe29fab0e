namespace OneXAdapterSample.RecordingServiceReference {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ARS-response", Namespace="http://recording.common.avaya.com/")]
    [System.Xml.Serialization.XmlRootAttribute("ARS-RecordCallResponse", Namespace="http://recording.common.avaya.com/", IsNullable=false)]
    public class ARSresponse {
        
        private recordingServiceResult acknowledgementsField;
        
        private bool acknowledgementsSpecifiedField;
        
        private CSTACommonArguments extensionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public recordingServiceResult acknowledgements {
            get { return this.acknowledgementsField; }
            set { this.acknowledgementsField = value; }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acknowledgementsSpecified {
            get { return this.acknowledgementsSpecifiedField; }
            set { this.acknowledgementsSpecifiedField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CSTACommonArguments extensions {
            get { return this.extensionsField; }
            set { this.extensionsField = value; }
        }
    }
}
