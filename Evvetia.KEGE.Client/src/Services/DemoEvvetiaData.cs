/*
 * Supplies a self-contained demonstration exam built from resources embedded in the Program
 * assembly: a fixed registration, question metadata parsed from an XML resource, attachment files
 * named by that XML, and a PDF. The constructor must run its steps in order: resource names are
 * chosen first, the metadata then drives the duration, and attachments are resolved from the same
 * XML. Each read of PdfEvvetia stamps a freshly generated random code onto the embedded PDF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Evvetia.Common.AutofacImpl;
using Evvetia.Extension;
using Evvetia.Integrations;
using Evvetia.Integrations.Extensions;
using Evvetia.Integrations.KegeMetadataEntities;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.KEGE.Client.Properties;
using Evvetia.Print.PdfHelper;
using Evvetia.Entities.Entity;
using Evvetia.Integrations.DataService;

namespace Evvetia.KEGE.Client.Services
{
    public class DemoEvvetiaData : IEvvetiaData
    {
        private readonly KegeMetaDataVariant _kegeVariant;
        public IVoiceEvvetiaWav[] EvvetiaWav { get; private set; }
        private readonly string _evvetiaPdfFileName = "999.pdf";
        private readonly string _evvetiaMetadataFileName = "999.xml";
        private PdfPrepare pdfPrepare = new PdfPrepare();

        /// <summary>
        /// The ShowDebugDemokim setting, false when absent, swaps both resource names before
        /// anything is loaded.
        /// </summary>
        public DemoEvvetiaData(bool tableModeControlled)
        {
            EvvetiaRegistration = new VoiceEvvetiaRegistration
            {
                EvvetiaNumber = "0987654345",
                RegistrationNumber = "2039876543456",
                Variant = 999
            };
            if (System.Configuration.ConfigurationManager.AppSettings["ShowDebugDemokim"]?.To<bool>() ?? false)
            {
                _evvetiaPdfFileName = "evvetia.pdf";
                _evvetiaMetadataFileName = "metadata.xml";
            }
            // Must run before GetDuration, which reads _kegeVariant.
            _kegeVariant = LoadMetadata();
            RemainingTime = GetDuration();
            // ToArray runs the lazy iterator once, so all attachments are loaded now rather than
            // on each enumeration.
            EvvetiaWav = LoadAttachments().ToArray();
            TableModeControlled = tableModeControlled;
        }

        /// <summary>
        /// Parses the embedded metadata XML and returns the parsed variant; the stream is needed
        /// only while XmlDocument.Load runs.
        /// </summary>
        private KegeMetaDataVariant LoadMetadata()
        {
            var xmlRawData = EmbadedResuorces.Get(_evvetiaMetadataFileName, typeof(Program).Assembly);
            KegeMetaDataService metadataService;
            using (var ms = new MemoryStream(xmlRawData))
            {
                var metadataData = new XmlDocument();
                metadataData.Load(ms);
                metadataService = new KegeMetaDataService(metadataData);
            }
            return metadataService?.Data;
        }

        private IEnumerable<IVoiceEvvetiaWav> LoadAttachments()
        {
            // The XML is parsed again here, apart from LoadMetadata, so that every Attachment
            // element anywhere in the document can be walked.
            var xmlRawData = EmbadedResuorces.Get(_evvetiaMetadataFileName, typeof(Program).Assembly);

            using (var ms = new MemoryStream(xmlRawData))
            {
                var metadataData = new XmlDocument();
                metadataData.Load(ms);

                // Attachments whose File resource is missing are dropped rather than failing, so
                // EvvetiaWav can be shorter than the Attachment node list.
                foreach (XmlNode xmlAttachment in metadataData.SelectNodes("//Attachment"))
                {
                    // Each Attachment node must carry a File attribute, which names another
                    // embedded resource.
                    var attachment = EmbadedResuorces.Get(xmlAttachment.Attributes["File"].Value, typeof (Program).Assembly);
                    if (attachment != null)
                    {
                        yield return new VoiceEvvetiaWav
                        {
                            Name = xmlAttachment.Attributes["File"].Value,
                            Data = attachment
                        };
                    }
                }
            }
        }

        public IVoiceEvvetiaRegistration EvvetiaRegistration { get; set; }
        public int TasksCount => _kegeVariant.Questions.Count;
        /// <summary>
        /// Counts questions whose answer is set; it reads the same list Tasks() returns, so answers
        /// set through that list are counted.
        /// </summary>
        public int AnswerCount => _kegeVariant.Questions.Count(x => x.HasAnswer);
        public int RemainingTime { get; set; }
        public IList<IMetadataQuestion> Tasks() => _kegeVariant.Questions;
        public IVoiceEvvetiaItem SelectedEvvetia { get; set; }

        public bool StartAgain { get; set; }

        /// <summary>
        /// IsOvz from the version configuration selects DurationOvz; otherwise Duration is used.
        /// </summary>
        public int GetDuration() => AutofacBuilder.Get<IVersionConfiguration>().IsOvz
            ? _kegeVariant.DurationOvz
            : _kegeVariant.Duration;
        public string EvvetiaTitle => EvvetiaRegistration != null ? " КИМ № " + EvvetiaRegistration.EvvetiaNumber + "   БР № " + EvvetiaRegistration.RegistrationNumber : "";
        public string FinishViewText => "Завершить просмотр";
        /// <summary>
        /// Computed on every read: a new random code is generated and layered onto the embedded PDF
        /// with margins of 2 left and 10 top, so two reads give different bytes.
        /// </summary>
        public byte[] PdfEvvetia => pdfPrepare.CreateLayer(GeneratedCode(), EmbadedResuorces.Get( _evvetiaPdfFileName, typeof(Program).Assembly), new System.Drawing.Printing.Margins(2, 0, 10, 0));
        public bool IsDemoEvvetia => true;
        public bool TableModeControlled { get; set; }

        /// <summary>
        /// Builds a ten-character string by appending one random digit per iteration from a new
        /// Random instance.
        /// </summary>
        private string GeneratedCode()
        {
            var rnd = new Random();
            string generateCode = "";

            for (int i = 0; i<10; i++)
            {
                generateCode += rnd.Next(0, 9);
            }

            return generateCode;
        }
    }
}
