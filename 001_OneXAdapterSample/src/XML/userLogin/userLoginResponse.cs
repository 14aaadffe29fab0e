/*
 * Reads the login reply under root userLoginResponse. Its unqualified children give the session
 * ID, the user's extension and switch device, a failure code, and separate plain and secure
 * WebSocket addresses.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace XML.userLogin
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://openapi.common.avaya.com/")]
    [XmlRoot("userLoginResponse", Namespace = "http://openapi.common.avaya.com/", IsNullable = false)]
    public class userLoginResponse
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string applicationVersion { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string clientSessionID { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string userExtension { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string userSwitchDevice { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public userLoginResponseLoginFailureCode loginFailureCode { get; set; }

        /// <summary>
        /// Plain and secure WebSocket addresses arrive as separate elements; if the reply omits
        /// one, that property stays null.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string webSocketWsUrl { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string webSocketWssUrl { get; set; }
    }
}
