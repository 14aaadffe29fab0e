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
    [System.Xml.Serialization.XmlRootAttribute("ConferenceCall", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public partial class ConferenceCall
    {

        private ConnectionID heldCallField;

        private ConnectionID activeCallField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public ConnectionID heldCall
        {
            get
            {
                return this.heldCallField;
            }
            set
            {
                this.heldCallField = value;
            }
        }

        /// <remarks/>
        public ConnectionID activeCall
        {
            get
            {
                return this.activeCallField;
            }
            set
            {
                this.activeCallField = value;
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
