/*
 * Turns any object into an XML string with an XmlSerializer chosen by its runtime type; writing
 * through a StringWriter makes the declaration say utf-16.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;

namespace OneXAdapterSample
{
    public class Serializer
    {
        public String Serialize(object obj)
        {
            XmlSerializer ser = new XmlSerializer(obj.GetType());

            StringBuilder xml = new StringBuilder();

            TextWriter writer = new StringWriter(xml);

            ser.Serialize(writer, obj);

            return xml.ToString();
        }
    }
}
