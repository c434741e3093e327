// Stand-in for the maker's Evvetia.Serializer library (not served by any registry): XML
// serialisation, handed to System.Xml.Serialization.XmlSerializer.
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Evvetia.Serializer.Serializer
{
    public static class XSerializer
    {
        /// <summary>The object as UTF-8 XML.</summary>
        public static byte[] Serialize(object obj)
        {
            using (var stream = new MemoryStream())
            {
                Serialize(obj, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }, stream);
                return stream.ToArray();
            }
        }

        /// <summary>Writes the object as XML to the stream, as the settings say.</summary>
        public static void Serialize(object obj, XmlWriterSettings settings, Stream stream)
        {
            using (var writer = XmlWriter.Create(stream, settings))
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
            }
        }

        /// <summary>Reads an object from XML bytes (the encoding is taken from the bytes).</summary>
        public static T Deserialize<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static T DeserializeFromStr<T>(string xml, XmlRootAttribute root = null)
        {
            var serializer = root == null ? new XmlSerializer(typeof(T)) : new XmlSerializer(typeof(T), root);
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
