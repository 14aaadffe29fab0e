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
    [System.Xml.Serialization.XmlRootAttribute("ClearCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public partial class ClearCall
    {

        private ConnectionID callToBeClearedField;

        private UserData userDataField;

        private EventCause reasonField;

        private bool reasonFieldSpecified;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public ConnectionID callToBeCleared
        {
            get
            {
                return this.callToBeClearedField;
            }
            set
            {
                this.callToBeClearedField = value;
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
        public EventCause reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reasonSpecified
        {
            get
            {
                return this.reasonFieldSpecified;
            }
            set
            {
                this.reasonFieldSpecified = value;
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
