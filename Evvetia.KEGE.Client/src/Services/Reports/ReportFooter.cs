/*
 * iTextSharp page event that, at the end of every page, draws the footer text at the bottom left
 * and a page label "стр. N" at the bottom right, both in Font.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Evvetia.KEGE.Client.Services.Reports
{
    public class ReportFooter : PdfPageEventHelper
    {
        public Font Font { get; set; }
        public string FooterText { get; set; }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);
            AddFooterText(writer, document);
        }

        void AddFooterText(PdfWriter writer, Document document)
        {
            var footerTbl = new PdfPTable(new float[] { 1 });
            footerTbl.TotalWidth = 300;
            var cell = new PdfPCell(new Phrase(this.FooterText, Font)) { Border = 0, HorizontalAlignment = Element.ALIGN_LEFT };
            footerTbl.AddCell(cell);
            // WriteSelectedRows takes the y of the table's top edge, so the 300-wide footer hangs
            // below the bottom margin line, starting at the left margin.
            footerTbl.WriteSelectedRows(0, -1, document.Left, document.Bottom, writer.DirectContent);

            string text = $"стр. {writer.PageNumber}";
            var pageArea = new PdfPTable(1);
            var pageCell = new PdfPCell(new Phrase(text, Font)) { Border = 0, HorizontalAlignment = Element.ALIGN_RIGHT };
            pageArea.AddCell(pageCell);
            pageArea.TotalWidth = 50;
            // The 50-wide table starts 40 points left of the right margin, so it extends 10 points
            // past it.
            pageArea.WriteSelectedRows(0, -1, document.Right - 40, document.Bottom, writer.DirectContent);
        }
    }
}
