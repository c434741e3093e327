// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): reads the metadata XML of a KIM
// variant. The format, as the project's callers use it:
//   <KegeMetadata Duration="235" DurationOvz="325">
//     <Question Number="1" Label="1" PdfPageNumber="2" AnswerType="Simple" Length="10" />
//     <Question Number="2" Label="2" PdfPageNumber="3" AnswerType="Matrix" Length="5"
//               TableAnswWidth="2" TableAnswHeight="3">
//       <Attachment Number="1" FileName="2.xlsx" File="2_1.bin" Md5="(lower-case hex)" />
//     </Question>
//   </KegeMetadata>
// Durations are minutes; page 1 of the PDF is the instruction, so tasks start at page 2.
// AnswerType takes any name of Enums.AnswerType; Label defaults to Number, Length and the
// table size to 0.
using System;
using System.Xml;
using Evvetia.Integrations.Enums;
using Evvetia.Integrations.KegeMetadataEntities;

namespace Evvetia.Integrations.DataService
{
    public class KegeMetaDataService
    {
        public KegeMetaDataService(XmlDocument metadata)
        {
            var root = metadata.DocumentElement;
            Data = new KegeMetaDataVariant
            {
                Duration = Int(root, "Duration"),
                DurationOvz = Int(root, "DurationOvz"),
            };
            foreach (XmlElement q in root.SelectNodes("//Question"))
            {
                var question = new KegeMetaDataQuestion
                {
                    Number = Int(q, "Number"),
                    PdfPageNumber = Int(q, "PdfPageNumber"),
                    AnswerType = (AnswerType)Enum.Parse(typeof(AnswerType), q.GetAttribute("AnswerType"), true),
                    Length = Int(q, "Length"),
                    TableAnswWidth = Int(q, "TableAnswWidth"),
                    TableAnswHeight = Int(q, "TableAnswHeight"),
                };
                question.Label = q.HasAttribute("Label") ? q.GetAttribute("Label") : question.Number.ToString();
                foreach (XmlElement a in q.SelectNodes("Attachment"))
                {
                    question.AttachmentList.Add(new KegeMetaDataAttachment
                    {
                        Number = Int(a, "Number"),
                        FileName = a.GetAttribute("FileName"),
                        File = a.GetAttribute("File"),
                        Md5 = a.GetAttribute("Md5"),
                    });
                }
                Data.Questions.Add(question);
            }
        }

        public KegeMetaDataVariant Data { get; }

        private static int Int(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? int.Parse(element.GetAttribute(name)) : 0;
        }
    }
}
