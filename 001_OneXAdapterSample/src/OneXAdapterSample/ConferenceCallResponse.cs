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
    [System.Xml.Serialization.XmlRootAttribute("ConferenceCallResponse", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public partial class ConferenceCallResponse
    {

        private ConnectionID conferenceCallField;

        private ConnectionListItem[] connectionsField;

        private ConnectionInformation conferenceCallInfoField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public ConnectionID conferenceCall
        {
            get
            {
                return this.conferenceCallField;
            }
            set
            {
                this.conferenceCallField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("connectionListItem", IsNullable = false)]
        public ConnectionListItem[] connections
        {
            get
            {
                return this.connectionsField;
            }
            set
            {
                this.connectionsField = value;
            }
        }

        /// <remarks/>
        public ConnectionInformation conferenceCallInfo
        {
            get
            {
                return this.conferenceCallInfoField;
            }
            set
            {
                this.conferenceCallInfoField = value;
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
