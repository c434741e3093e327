// Stand-in for the maker's Data.Transfer.Enities library (not served by any registry): the
// stand-in's .kbnk format: the mark "KBNK", then two blocks, each a 4-byte length and UTF-8 XML
// (XmlSerializer): the package without its files, then the list of its files (DataPackageItem).
// Reading the metadata reads the first block only.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Evvetia.Common.AutofacImpl;

namespace Data.Transfer.Enities
{
    public class DataPackageSerialiser : IDataPackageSerialiser, IAutoRegystrySingle<IDataPackageSerialiser>
    {
        private static readonly byte[] Mark = Encoding.ASCII.GetBytes("KBNK");

        private static readonly XmlSerializer HeaderSerializer = new XmlSerializer(typeof(DataPackage), HeaderOnly());

        private static readonly XmlSerializer ItemsSerializer = new XmlSerializer(typeof(List<DataPackageItem>));

        public void Serialize(DataPackage package, Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(Mark);
            WriteBlock(writer, HeaderSerializer, package);
            WriteBlock(writer, ItemsSerializer, package.DataPackageItem ?? new List<DataPackageItem>());
            writer.Flush();
        }

        public DataPackage ReadDataPackageMetadata(Stream stream)
        {
            var reader = new BinaryReader(stream);
            if (!reader.ReadBytes(Mark.Length).SequenceEqual(Mark))
                throw new InvalidDataException("Файл не является пакетом данных.");
            var header = reader.ReadBytes(reader.ReadInt32());
            using (var block = new MemoryStream(header))
                return (DataPackage)HeaderSerializer.Deserialize(block);
        }

        private static void WriteBlock(BinaryWriter writer, XmlSerializer serializer, object value)
        {
            using (var block = new MemoryStream())
            {
                serializer.Serialize(block, value);
                writer.Write((int)block.Length);
                writer.Write(block.ToArray());
            }
        }

        private static XmlAttributeOverrides HeaderOnly()
        {
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(DataPackage), nameof(DataPackage.DataPackageItem), new XmlAttributes { XmlIgnore = true });
            return overrides;
        }
    }
}
