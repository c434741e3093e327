/*
 * Builds PDF reports for KEGE exam answer packages. One path renders a model through an embedded
 * template. The other writes a cover sheet plus a per-auditory answer protocol straight to a file
 * with iTextSharp. GenerateKegeBlank opens the document and then calls AddTitlePage, which builds
 * the summary and signature tables, and AddAnswersPage, which adds one table per auditory, in that
 * order. The fonts built once in the constructor are shared by every table.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Reflection;
using Evvetia.Print.PdfHelper.Reports;
using Evvetia.Extension;
using System.Data;
using Document = iTextSharp.text.Document;
using System.Collections.Generic;
using Evvetia.KEGE.Client.Utils;
using Data.Transfer.Enities;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Services.Reports
{
    /// <summary>
    /// Holds no state besides five fonts made from one base font, so one instance can produce
    /// several reports in turn.
    /// </summary>
    public class ReportService : IReportService
    {
        private readonly Font _headerFont;
        private readonly Font _boldFont;
        private readonly Font _regularFont;
        /// <summary>
        /// Small gray font for the captions printed under the signature lines.
        /// </summary>
        private readonly Font _singFont;
        private readonly Font _cellHeaderFont;
        public ReportService()
        {
            // Loads TIMES.TTF from the system fonts folder, so construction throws if that file is
            // absent. IDENTITY_H encoding is what lets the Cyrillic labels render.
            var Arial = BaseFont.CreateFont(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), @"TIMES.TTF"),
                                               BaseFont.IDENTITY_H, false);

            _headerFont = new Font(Arial, 14, Font.BOLD);
            _boldFont = new Font(Arial, 10, Font.BOLD);
            _regularFont = new Font(Arial, 10);
            _singFont = new Font(Arial, 6, Font.NORMAL, BaseColor.Gray);
            _cellHeaderFont = new Font(Arial, 9, Font.BOLD);
        }

        /// <summary>
        /// Reads the embedded template from this assembly and hands it, the model and the same
        /// resource name to BaseBuilder, returning the finished PDF as bytes.
        /// </summary>
        public byte[] GenerateReport(KegeReportModel protocolModel)
        {
            var template = EmbadedResuorces.Get("ReportAnswersKege.vc", typeof(ReportService).Assembly);

            return BaseBuilder.CreatePdfPage(protocolModel, template, "ReportAnswersKege.vc", true);
        }

        /// <summary>
        /// packageInfo is enumerated several times (title page, table rows, answers page), so a
        /// lazy sequence is re-run on each pass and should yield the same items every time.
        /// </summary>
        public void GenerateKegeBlank(IEnumerable<System.Tuple<string, DataPackage>> packageInfo, string fileName)
        {
            // Both the document and the writer are disposed when the block ends. The explicit
            // Close calls below flush the PDF before disposal. The FileStream is closed here too, as
            // the writer leaves it open, and FileMode.Create overwrites any existing file at fileName.
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (var doc = new Document(PageSize.A4))
            using (var writer = PdfWriter.GetInstance(doc, stream))
            {
                // The document must be open before content is added. The footer text captures the
                // generation time once, so every use of it shows that same moment.
                doc.Open();
                writer.PageEvent = new Utils.PdfFooter
                {
                    Font = _regularFont,
                    FooterText = $"Отчет сформирован: {DateTime.Now:dd.MM.yyyy HH:mm:ss}"
                };
                // The title page must come first, because AddAnswersPage begins with NewPage to
                // move the protocol onto its own page.
                AddTitlePage(doc, packageInfo);
                AddAnswersPage(doc, packageInfo.Select(x => x.Item2));

                doc.Close();
                writer.Close();
            }
        }

        /// <summary>
        /// Region, station, subject and date come from the first package only. When the sequence is
        /// empty or its first item has no package, nothing is added, though GenerateKegeBlank still
        /// writes the answers page.
        /// </summary>
        private void AddTitlePage(Document doc, IEnumerable<Tuple<string, DataPackage>> packageInfo)
        {
            var package = packageInfo.FirstOrDefault()?.Item2;
            if (package == null)
            {
                return;
            }

            PdfPTable header = new PdfPTable(1) { SpacingBefore = 20, WidthPercentage = 100 };
            header.DefaultCell.Border = 0;
            string regionName = package.RegionCode.GetRegionName();
            header.AddCell(new PdfPCell { Phrase = new Phrase("Сопроводительный бланк", _headerFont), HorizontalAlignment = Element.ALIGN_CENTER, Border = 0 });
            header.AddCell(new PdfPCell { Phrase = new Phrase("к флеш-накопителю с ответами участников экзамена", _headerFont), HorizontalAlignment = Element.ALIGN_CENTER, Border = 0 });
            header.AddCell(new PdfPCell { Phrase = new Phrase("по предмету " + package.SubjectName, _headerFont), HorizontalAlignment = Element.ALIGN_CENTER, Border = 0 });
            // One borderless cell reused twice as a spacer. Its Newline phrase gives it the height
            // of one text line.
            PdfPCell emptyCell = new PdfPCell(new Phrase(Chunk.Newline)) { Border = 0 };
            header.AddCell(emptyCell);
            // Zero-padded codes: region 7 prints as "07", station 123 as "0123".
            header.AddCell(new PdfPCell(new Phrase($"Регион: {package.RegionCode:00} - {regionName}", _regularFont)) { Border = 0 });
            header.AddCell(new PdfPCell(new Phrase($"ППЭ: {package.StationCode:0000}", _regularFont)) { Border = 0 });
            header.AddCell(new PdfPCell(new Phrase("Дата экзамена: " + package.ExamDate, _regularFont)) { Border = 0 });

            // Gathers auditories from all packages, including ones that are not
            // KegeAuditoryPackage. The query stays lazy and runs once for each of the two counts
            // below.
            var auditories = packageInfo.SelectMany(x => x.Item2.Auditorium);
            
            // Counts distinct auditory codes. For example, two packages that both hold auditory
            // 0101 add up to 1.
            header.AddCell(new PdfPCell(new Phrase($"Аудиторий: {auditories.GroupBy(w => w.AuditoryCode).Count()}", _regularFont)) { Border = 0 });
            // Only KEGE auditories add to the total, and it is 0 when there are none.
            header.AddCell(new PdfPCell(new Phrase($"Общее количество работ участников: {auditories.OfType<KegeAuditoryPackage>().Sum(a => a.WorksCount)}", _regularFont)) { Border = 0 });
            header.AddCell(PackageInfo(packageInfo));
            header.AddCell(emptyCell);

            header.AddCell(new PdfPCell(new Phrase("С протоколом индивидуальных записей ответов участников экзамена ознакомлены:", _regularFont)) { Border = 0 });
            header.AddCell(SignTable());

            doc.Add(header);
        }

        /// <summary>
        /// Five-column summary with relative widths 10:50:15:15:15 at 80% of page width, 10 points
        /// before and 15 after (10 * 3 / 2 in integer math). It reads the first package's subject
        /// code without a null check and relies on AddTitlePage having returned early when that
        /// package is missing.
        /// </summary>
        private PdfPTable PackageInfo(IEnumerable<Tuple<string, DataPackage>> packages)
        {
            const int spacing = 10;
            var package = new PdfPTable(5)
            {
                WidthPercentage = spacing * 8,
                SpacingBefore = spacing,
                SpacingAfter = spacing * 3 / 2,
            };
            package.SetWidths(new[] { 10, 50, 15, 15, 15 });

            package.AddCell(new PdfPCell(new Phrase("Код предмета", _cellHeaderFont)).SetDefaultStyle());
            package.AddCell(new PdfPCell(new Phrase("Пакет", _cellHeaderFont)).SetDefaultStyle());
            package.AddCell(new PdfPCell(new Phrase("№ аудитории", _cellHeaderFont)).SetDefaultStyle());
            package.AddCell(new PdfPCell(new Phrase("Распределено участников", _cellHeaderFont)).SetDefaultStyle());
            package.AddCell(new PdfPCell(new Phrase("Сохранено работ участников", _cellHeaderFont)).SetDefaultStyle());
            // Sets the rowspan of the subject-code cell, so it must match the number of data rows
            // added below. The loop adds one row per package, not one per auditory. Counting
            // packages keeps this equal to the row count even when a package holds several or
            // zero KEGE auditories.
            var packageInfoCount = packages.Count();
            
            package.AddCell(new PdfPCell(new Phrase($"{packages.FirstOrDefault().Item2.SubjectCode}", _regularFont))
            {
                Rowspan = packageInfoCount,
            }.SetCenterCenterStyle());

            // The subject cell spans every row in the first column, so each iteration fills only
            // columns two to five. Path.GetFileName drops the directory from the package path. The
            // two count cells print empty when a package holds no KEGE auditory.
            foreach (var pack in packages)
            {

                package.AddCell(new PdfPCell(new Phrase($"{Path.GetFileName(pack.Item1)}", _regularFont))
                        .SetCenterTopStyle());

                package.AddCell(new PdfPCell(new Phrase($"{pack.Item2.Auditorium.FirstOrDefault().AuditoryCode:0000}", _regularFont))
                    {
                        Rowspan = 1,
                        NoWrap = true
                    }.SetCenterCenterStyle());

                package.AddCell(new PdfPCell(new Phrase($"{pack.Item2.Auditorium.OfType<KegeAuditoryPackage>().FirstOrDefault()?.ParticipantCount}", _regularFont))
                {
                    Rowspan = 1,
                    NoWrap = true
                }.SetCenterCenterStyle());

                package.AddCell(new PdfPCell(new Phrase($"{pack.Item2.Auditorium.OfType<KegeAuditoryPackage>().FirstOrDefault()?.AnswerPackages.Count}", _regularFont))
                {
                    Rowspan = 1,
                    NoWrap = true
                }.SetCenterCenterStyle());
            }
            //last row
            for (int i = 0; i < 5; i++)
            {
                package.AddCell(new PdfPCell { Border = 0 });
            }

            return package;
        }

        /// <summary>
        /// Four columns with relative widths 35:24:1:40. Each AddSignRow call adds eight cells, or
        /// two rows, so the three positions produce six rows.
        /// </summary>
        private PdfPTable SignTable()
        {
            var signTable = new PdfPTable(4) { WidthPercentage = 100, SpacingBefore = 10 };
            signTable.SetWidths(new[] { 35, 24, 1, 40 });
            signTable.DefaultCell.Border = 0;
            AddSignRow(signTable, "Руководитель ППЭ");
            AddSignRow(signTable, "Член ГЭК");
            AddSignRow(signTable, "Технический специалист");
            return signTable;
        }

        /// <summary>
        /// The first row holds the position, a blank signing space, a slash and a second blank
        /// space. The second row puts captions under the two blanks.
        /// </summary>
        private void AddSignRow(PdfPTable table, string position)
        {
            var signPh = new Phrase("(подпись)", _singFont);
            var namePh = new Phrase("(Фамилия И.О.)", _singFont);
            var emptyCell = new PdfPCell { Border = 0 };

            table.AddCell(new PdfPCell(new Phrase(position, _regularFont)) { HorizontalAlignment = Element.ALIGN_LEFT, Border = 0 });
            table.AddCell(emptyCell);
            // A bare phrase goes through DefaultCell, so it is borderless only because SignTable
            // set DefaultCell.Border to 0 first.
            table.AddCell(new Phrase("/", _regularFont));
            table.AddCell(emptyCell);
            table.AddCell(emptyCell);
            // Border = 1 is the top edge, which draws the line to sign on directly above the
            // caption.
            table.AddCell(new PdfPCell(signPh) { VerticalAlignment = Element.ALIGN_MIDDLE, HorizontalAlignment = Element.ALIGN_CENTER, Border = 1, BorderColor = BaseColor.Black });
            table.AddCell(emptyCell);
            table.AddCell(new PdfPCell(namePh) { VerticalAlignment = Element.ALIGN_MIDDLE, HorizontalAlignment = Element.ALIGN_CENTER, Border = 1, BorderColor = BaseColor.Black });
        }

        /// <summary>
        /// The header fields use null-conditionals, so an empty sequence prints the labels with
        /// blank values. Non-KEGE auditories are skipped, so no table is added for them.
        /// </summary>
        private void AddAnswersPage(Document doc, IEnumerable<DataPackage> package)
        {
            doc.NewPage();

            var header = new PdfPTable(1) { WidthPercentage = 100, SpacingBefore = 20 };
            header.DefaultCell.Border = 0;
            // Keeps the three header lines on one page instead of splitting them across a page
            // break.
            header.KeepTogether = true;
            header.AddCell(new Phrase("Протокол индивидуальных записей ответов участников экзамена", _boldFont));
            header.AddCell(new Phrase("Дата экзамена: " + package.FirstOrDefault()?.ExamDate, _regularFont));
            header.AddCell(new Phrase($"Предмет: {package.FirstOrDefault()?.SubjectCode} - {package.FirstOrDefault()?.SubjectName}", _regularFont));
            doc.Add(header);

            var packs = package.SelectMany(x => x.Auditorium).OfType<KegeAuditoryPackage>();
            foreach (var auditory in packs)
            {
                doc.Add(AuditoryInfo(auditory));
            }
        }

        /// <summary>
        /// Six columns with relative widths 5:15:35:15:15:15. Each answer package adds exactly six
        /// cells, one full row.
        /// </summary>
        private PdfPTable AuditoryInfo(KegeAuditoryPackage auditory)
        {
            const int spacing = 10;

            PdfPTable content = new PdfPTable(6) { WidthPercentage = 100, SpacingBefore = spacing };
            content.DefaultCell.PaddingBottom = 2;
            content.SetWidths(new[] { 5, 15, 35, 15, 15, 15 });
            // The caption row and the column header row are both treated as headers, so both
            // repeat at the top of each page when the table breaks across pages.
            content.HeaderRows = 2;
            content.AddCell(new PdfPCell(new Phrase($"Аудитория {auditory.AuditoryCode:0000}", _regularFont)) { Border = 0, HorizontalAlignment = Element.ALIGN_LEFT, Colspan = 6 });
            content.AddCell(new PdfPCell(new Phrase("№", _cellHeaderFont)).SetDefaultStyle());
            content.AddCell(new PdfPCell(new Phrase("№ компьютера", _cellHeaderFont)).SetDefaultStyle());
            content.AddCell(new PdfPCell(new Phrase("Имя файла ответа участника", _cellHeaderFont)).SetDefaultStyle());
            content.AddCell(new PdfPCell(new Phrase("Сохранено ответов", _cellHeaderFont)).SetDefaultStyle());
            content.AddCell(new PdfPCell(new Phrase("Контрольная сумма", _cellHeaderFont)).SetDefaultStyle());
            content.AddCell(new PdfPCell(new Phrase("Размер файла (КБ)", _cellHeaderFont)).SetDefaultStyle());
            foreach (var answer in auditory.AnswerPackages)
            {
                // The row number is the answer's 1-based position in AnswerPackages, found by
                // searching the list again on each pass.
                var index = auditory.AnswerPackages.IndexOf(answer) + 1;
                content.AddCell(new PdfPCell(new Phrase($"{index}", _regularFont)).SetDefaultStyle());
                content.AddCell(new PdfPCell(new Phrase($"{answer.ComputerNumber}", _regularFont)).SetDefaultStyle());
                content.AddCell(new PdfPCell(new Phrase($"{answer.FileName ?? ""}", _regularFont)).SetDefaultStyle());
                content.AddCell(new PdfPCell(new Phrase($"{answer.AnswersCount}", _regularFont)).SetDefaultStyle());
                content.AddCell(new PdfPCell(new Phrase($"{answer.CheckSum ?? ""}", _regularFont)).SetDefaultStyle());
                // Size is printed as stored, with no unit conversion here, under the "КБ" column.
                content.AddCell(new PdfPCell(new Phrase($"{answer.Size}", _regularFont)).SetDefaultStyle());
            }

            return content;
        }
    }
}
