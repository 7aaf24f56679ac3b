/*
 * Stand-in for the maker's common library QuaraNo.Common, which no registry serves: reads an XML
 * text into an object with System.Xml.Serialization.XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;

namespace QuaraNo.Common.Xml
{
    public class XmlHelper
    {
        public T Deserialize<T>(string xml)
        {
            using var reader = new StringReader(xml);

            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
