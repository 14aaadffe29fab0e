/*
 * Transport choice in the REST schema; WEBSOCKET is its single member.
 */
using System;
using System.Xml.Serialization;

[XmlType(Namespace = "http://openapi.common.avaya.com/")]
public enum HttpMethod
{
    WEBSOCKET
}
