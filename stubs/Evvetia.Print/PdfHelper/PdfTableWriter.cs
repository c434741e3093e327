// Stand-in for the maker's Evvetia.Print library (not served by any registry): one cell of a table
// that PdfTextWriter.AddTable writes without borders.
namespace Evvetia.Print.PdfHelper
{
    public class PdfTableWriter
    {
        public string Content { get; set; }
        public Aligment Aligment { get; set; }

        /// <summary>0 takes the table's font size.</summary>
        public float FontSize { get; set; }

        public bool NoWrap { get; set; }

        /// <summary>Width the cell asks for; the table's column widths decide the layout.</summary>
        public float Width { get; set; }
    }
}
