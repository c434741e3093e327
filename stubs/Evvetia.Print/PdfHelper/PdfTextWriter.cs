// Stand-in for the maker's Evvetia.Print library (not served by any registry): writes an A4 PDF file of
// paragraphs and tables through iTextSharp. Written from its callers. The text is set in a TrueType
// face with Cyrillic, embedded in the file: Times New Roman from the fonts folder, else Liberation
// Serif or DejaVu Serif.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Evvetia.Print.PdfHelper
{
    public class PdfTextWriter : IDisposable
    {
        private static readonly string[] SerifFonts =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "TIMES.TTF"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "times.ttf"),
            "/usr/share/fonts/truetype/liberation/LiberationSerif-Regular.ttf",
            "/usr/share/fonts/truetype/dejavu/DejaVuSerif.ttf"
        };

        private readonly Document _document;
        private readonly PdfWriter _writer;
        private readonly BaseFont _baseFont;
        private readonly FileStream _file;
        private bool _closed;

        /// <summary>Creates (or overwrites) the file and opens the document for writing.</summary>
        public PdfTextWriter(FontName fontName, string fileName)
        {
            _baseFont = CreateBaseFont(fontName);
            _document = new Document(PageSize.A4);
            _file = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            _writer = PdfWriter.GetInstance(_document, _file);
            _document.Open();
        }

        private static BaseFont CreateBaseFont(FontName fontName)
        {
            var file = SerifFonts.FirstOrDefault(File.Exists);
            return file != null
                ? BaseFont.CreateFont(file, BaseFont.IDENTITY_H, BaseFont.EMBEDDED)
                : BaseFont.CreateFont(BaseFont.TIMES_ROMAN, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
        }

        public void AddPageEvent(IPdfPageEvent pageEvent)
        {
            _writer.PageEvent = pageEvent;
        }

        public Font GetFont(float size, FontType type = FontType.NORMAL)
        {
            return new Font(_baseFont, size, (int)type);
        }

        /// <summary>Adds a paragraph; alignment takes iTextSharp's Element.ALIGN_* values.</summary>
        public void AddText(string text, float size, FontType type = FontType.NORMAL, int alignment = Element.ALIGN_LEFT)
        {
            _document.Add(new Paragraph(text, GetFont(size, type)) { Alignment = alignment });
        }

        /// <summary>Adds a paragraph indented from the left margin.</summary>
        public void AddText(string text, float size, float indent, FontType type)
        {
            _document.Add(new Paragraph(text, GetFont(size, type)) { IndentationLeft = indent });
        }

        public void NEWLINE()
        {
            _document.Add(Chunk.Newline);
        }

        public void NewPage()
        {
            _document.NewPage();
        }

        public void AddElement(IElement element)
        {
            _document.Add(element);
        }

        /// <summary>Writes the table across the page, the header in bold.</summary>
        public void AddTable(CreateTable table)
        {
            var pdfTable = new PdfPTable(table.Widths) { WidthPercentage = 100, SpacingBefore = 5, SpacingAfter = 5 };
            foreach (var header in table.Headers)
                pdfTable.AddCell(new PdfPCell(new Phrase(header, GetFont(10, FontType.BOLD))) { HorizontalAlignment = Element.ALIGN_CENTER });
            foreach (var cell in table.Cells)
                pdfTable.AddCell(new Phrase(cell ?? string.Empty, GetFont(10)));
            _document.Add(pdfTable);
        }

        /// <summary>Writes the cells row by row into columns of the given relative widths, without borders.</summary>
        public void AddTable(float[] widths, List<PdfTableWriter> cells, float fontSize)
        {
            var pdfTable = new PdfPTable(widths) { WidthPercentage = 100 };
            foreach (var cell in cells)
            {
                pdfTable.AddCell(new PdfPCell(new Phrase(cell.Content ?? string.Empty, GetFont(cell.FontSize > 0 ? cell.FontSize : fontSize)))
                {
                    Border = Rectangle.NO_BORDER,
                    HorizontalAlignment = (int)cell.Aligment,
                    NoWrap = cell.NoWrap
                });
            }
            _document.Add(pdfTable);
        }

        /// <summary>Closes the document, which writes the file, and then the file; later calls do nothing.</summary>
        public void Dispose()
        {
            if (_closed)
                return;
            _closed = true;
            _document.Close();
            _file.Dispose();
        }
    }
}
