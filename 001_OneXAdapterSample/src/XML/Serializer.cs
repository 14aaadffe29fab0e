using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace XML
{
    /// <summary>
    /// Writes a request object as the XML body of a REST call.
    /// </summary>
    public class Serializer
    {
        public String Serialize(object obj)
        {
            XmlSerializer ser = new XmlSerializer(obj.GetType());
            StringBuilder xml = new StringBuilder();
            using (TextWriter writer = new StringWriter(xml))
            {
                ser.Serialize(writer, obj);
            }
            return xml.ToString();
        }
    }
}
