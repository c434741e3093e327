// Stand-in for the maker's Evvetia.Creator library (not served by any registry): IEvvetiaCreator
// over the stand-in's own KIM formats, both ZIP archives.
//   Encrypted KIM file (on the disc, in packages, in the training folder):
//     header.xml  <EvvetiaHeader Region="77" SubjectCode="27" ExamDate="2024-06-19" />
//     hash        SHA-256 of the decrypted KIM (32 bytes)
//     evvetia     the decrypted KIM, encrypted (see Evvetia.Crypto's EvvetiaCipher)
//   Decrypted KIM:
//     evvetia.xml  <Evvetia Region="77" SubjectCode="27" ExamDate="2024-06-19" VariantCode="101">
//                    <Registration RegistrationNumber="2039876543456" EvvetiaNumber="0987654345" />
//                  </Evvetia>
//     metadata.xml the KEGE metadata of the variant (tasks, answer kinds, duration)
//     evvetia.pdf  the tasks
//     attachments/<name>  the task attachments
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Evvetia.Common.AutofacImpl;
using Evvetia.Entities.Entity;
using Evvetia.Integrations;

namespace Evvetia.Creator
{
    public class EvvetiaCreator : IEvvetiaCreator, IAutoRegystrySingle<IEvvetiaCreator>
    {
        private const string AttachmentsFolder = "attachments/";

        public VoiceEvvetiaItem ReadEvvetia(byte[] evvetia)
        {
            var files = ZipContent.Read(evvetia);
            if (!files.TryGetValue("evvetia.xml", out var xml))
                return null;

            var root = LoadXml(xml);
            var variant = (int)root.Attribute("VariantCode");
            files.TryGetValue("evvetia.pdf", out var pdf);
            files.TryGetValue("metadata.xml", out var metadata);
            return new VoiceEvvetiaItem
            {
                Region = (int)root.Attribute("Region"),
                SubjectCode = (int)root.Attribute("SubjectCode"),
                ExamDate = ParseDate((string)root.Attribute("ExamDate")),
                VariantCode = variant,
                RegistrationNumbers = root.Elements("Registration")
                    .Select(r => new VoiceEvvetiaRegistration
                    {
                        RegistrationNumber = (string)r.Attribute("RegistrationNumber"),
                        EvvetiaNumber = (string)r.Attribute("EvvetiaNumber"),
                        Variant = variant
                    })
                    .ToArray<IVoiceEvvetiaRegistration>(),
                PdfEvvetia = pdf,
                Metadata = metadata,
                VoiceEvvetiaWav = files.Where(f => f.Key.StartsWith(AttachmentsFolder, StringComparison.Ordinal))
                    .Select(f => new VoiceEvvetiaWav { Name = f.Key.Substring(AttachmentsFolder.Length), Data = f.Value })
                    .ToArray<IVoiceEvvetiaWav>()
            };
        }

        public EvvetiaMetadata ReadVoiceHeader(FileInfo file)
        {
            return ReadKegeMetadata(file);
        }

        public EvvetiaMetadata ReadKegeMetadata(FileInfo file)
        {
            using (var stream = file.OpenRead())
            {
                var metadata = ReadEvvetiaHeader(stream, EvvetiaValidationConst.Others);
                if (metadata != null)
                    metadata.EvvetiaHeader.FileName = file.FullName;
                return metadata;
            }
        }

        public EvvetiaMetadata ReadEvvetiaHeader(Stream stream, EvvetiaValidationConst kind)
        {
            try
            {
                var files = ZipContent.Read(stream);
                if (!files.TryGetValue("header.xml", out var xml) || !files.ContainsKey("evvetia") || !files.ContainsKey("hash"))
                    return null;

                var root = LoadXml(xml);
                return new EvvetiaMetadata
                {
                    EvvetiaHeader = new EvvetiaHeader
                    {
                        Region = (int)root.Attribute("Region"),
                        SubjectCode = (int)root.Attribute("SubjectCode"),
                        ExamDate = ParseDate((string)root.Attribute("ExamDate"))
                    }
                };
            }
            catch (Exception e) when (e is InvalidDataException || e is XmlException || e is FormatException || e is ArgumentNullException)
            {
                return null;
            }
        }

        internal static XElement LoadXml(byte[] xml)
        {
            using (var stream = new MemoryStream(xml))
                return XDocument.Load(stream).Root;
        }

        internal static DateTime ParseDate(string value)
        {
            return DateTime.ParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
