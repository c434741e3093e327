// Stand-in for the maker's Evvetia.Print library (not served by any registry): a bordered table of
// text, a header row and then the cells row by row, that PdfTextWriter.AddTable writes.
using System.Collections.Generic;

namespace Evvetia.Print.PdfHelper
{
    public class CreateTable
    {
        public CreateTable(int columns, float[] widths)
        {
            Widths = widths;
        }

        /// <summary>Relative column widths.</summary>
        public float[] Widths { get; }

        public List<string> Headers { get; } = new List<string>();

        public List<string> Cells { get; } = new List<string>();

        public void HeaderTable(params string[] headers)
        {
            Headers.AddRange(headers);
        }

        /// <summary>Cells fill the rows left to right.</summary>
        public void AddCells(string[] cells)
        {
            Cells.AddRange(cells);
        }
    }
}
