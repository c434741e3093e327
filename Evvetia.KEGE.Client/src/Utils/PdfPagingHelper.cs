/*
 * Provides extension methods that set padding and alignment on iTextSharp table cells, and a page
 * event that draws footer text at the bottom left and a page number at the bottom right of every
 * page. The alignment numbers are iTextSharp Element constants.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Evvetia.KEGE.Client.Utils
{
    public static class PdfExt
    {
        public static PdfPCell SetDefaultStyle(this PdfPCell cell)
        {
            cell.PaddingBottom = 5f;
            // Horizontal 1 is Element.ALIGN_CENTER and vertical 6 is Element.ALIGN_BOTTOM.
            cell.HorizontalAlignment = 1;
            cell.VerticalAlignment = 6;

            return cell;
        }

        public static PdfPCell SetCenterCenterStyle(this PdfPCell cell)
        {
            cell.PaddingBottom = 0f;
            cell.HorizontalAlignment = 1;
            cell.VerticalAlignment = 1;

            return cell;
        }

        public static PdfPCell SetCenterTopStyle(this PdfPCell cell)
        {
            cell.PaddingBottom = 5f;
            cell.HorizontalAlignment = 1;
            // Vertical 4 is Element.ALIGN_TOP.
            cell.VerticalAlignment = 4;

            return cell;
        }
    }
    public class PdfFooter : PdfPageEventHelper
    {
        public Font Font { get; set; }
        public string FooterText { get; set; }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);
            // iTextSharp calls OnEndPage once as each page is finished, so the footer is drawn on
            // every page, including the last one.
            AddFooterText(writer, document);
        }

        void AddFooterText(PdfWriter writer, Document document)
        {
            //Left
            var footerTbl = new PdfPTable(new[] { 1f })
            {
                // A table written at absolute coordinates needs a TotalWidth. Without it there is
                // nothing to lay out against.
                TotalWidth = 300
            };

            var cellLeft = new PdfPCell(new Phrase(FooterText, Font))
            {
                Border = 0,
                HorizontalAlignment = Element.ALIGN_LEFT
            };
            footerTbl.AddCell(cellLeft);


            // Rows 0 to -1 mean all rows. The y value is the table's top edge, so the footer hangs
            // down from the bottom margin line into the margin.
            footerTbl.WriteSelectedRows(0, -1, document.Left, (document.Bottom), writer.DirectContent);
            var pageN = $"стр. {writer.PageNumber}";

            //Right
            var footerTbl1 = new PdfPTable(1);
            var cell2 = new PdfPCell(new Phrase(pageN, Font))
            {
                Border = 0,
                HorizontalAlignment = Element.ALIGN_RIGHT
            };
            footerTbl1.AddCell(cell2);
            // The width has to be set before WriteSelectedRows, even though the cell is added
            // first.
            footerTbl1.TotalWidth = 50;
            // Starting 40 units left of the right margin with a width of 50, the page number box
            // reaches 10 units past the margin, and its text is right-aligned within it.
            footerTbl1.WriteSelectedRows(
            0, -1,
            document.Right - 40,
            (document.Bottom), writer.DirectContent);
        }
    }
}
