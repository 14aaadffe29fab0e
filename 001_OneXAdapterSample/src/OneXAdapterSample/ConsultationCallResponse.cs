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
    [System.Xml.Serialization.XmlRootAttribute("ConsultationCallResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public partial class ConsultationCallResponse
    {

        private ConnectionID initiatedCallField;

        private MediaCallCharacteristics mediaCallCharacteristicsField;

        private ConnectionInformation initiatedCallInfoField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public ConnectionID initiatedCall
        {
            get
            {
                return this.initiatedCallField;
            }
            set
            {
                this.initiatedCallField = value;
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
        public ConnectionInformation initiatedCallInfo
        {
            get
            {
                return this.initiatedCallInfoField;
            }
            set
            {
                this.initiatedCallInfoField = value;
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
