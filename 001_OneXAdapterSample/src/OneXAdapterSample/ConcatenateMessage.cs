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
    [System.Xml.Serialization.XmlRootAttribute("ConcatenateMessage", Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IsNullable = false)]
    public partial class ConcatenateMessage
    {

        private string[] messagesToConcatenateField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("messageIDItem", IsNullable = false)]
        public string[] messagesToConcatenate
        {
            get
            {
                return this.messagesToConcatenateField;
            }
            set
            {
                this.messagesToConcatenateField = value;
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
