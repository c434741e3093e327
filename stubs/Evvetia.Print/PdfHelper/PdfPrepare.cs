// Stand-in for the maker's Evvetia.Print library (not served by any registry): stamps a line of
// text (the KIM number) on every page of a PDF, through iTextSharp.LGPLv2.Core. The margins are
// read in millimetres from the page's top left corner.
using System.Drawing.Printing;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Evvetia.Print.PdfHelper
{
    public class PdfPrepare
    {
        private const float FontSize = 10f;

        public byte[] CreateLayer(string text, byte[] pdf, Margins margins)
        {
            var reader = new PdfReader(pdf);
            using (var output = new MemoryStream())
            {
                var stamper = new PdfStamper(reader, output);
                var font = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                for (var page = 1; page <= reader.NumberOfPages; page++)
                {
                    var size = reader.GetPageSize(page);
                    var content = stamper.GetOverContent(page);
                    content.BeginText();
                    content.SetFontAndSize(font, FontSize);
                    content.ShowTextAligned(Element.ALIGN_LEFT, text,
                        size.Left + Millimetres(margins.Left), size.Top - Millimetres(margins.Top) - FontSize, 0);
                    content.EndText();
                }
                stamper.Close();
                reader.Close();
                return output.ToArray();
            }
        }

        private static float Millimetres(int value)
        {
            return value * 72f / 25.4f;
        }
    }
}
