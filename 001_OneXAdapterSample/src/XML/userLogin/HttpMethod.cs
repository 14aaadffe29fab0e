/*
 * Single-member enum; WEBSOCKET is the only delivery method that can be requested.
 */
using System;
using System.Xml.Serialization;

namespace XML.userLogin
{
    [XmlType(Namespace = "http://openapi.common.avaya.com/")]
    public enum HttpMethod
    {
        WEBSOCKET
    }
}
