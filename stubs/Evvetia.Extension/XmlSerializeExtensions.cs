// Stand-in for the maker's Evvetia.Extension library (not served by any registry): an object as XML
// (XmlSerializer), in UTF-8 bytes, or as text without the XML declaration.
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Evvetia.Extension
{
    public static class XmlSerializeExtensions
    {
        public static byte[] Serialize(this object value)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                return stream.ToArray();
            }
        }

        public static string SerializeToStr(this object value)
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            return text.ToString();
        }
    }
}
