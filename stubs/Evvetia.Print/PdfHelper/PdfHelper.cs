// Stand-in for the maker's Evvetia.Print library (not served by any registry): facts about a PDF,
// read through iTextSharp.LGPLv2.Core.
using iTextSharp.text.pdf;

namespace Evvetia.Print.PdfHelper
{
    public static class PdfHelper
    {
        public static int PdfPageCount(byte[] pdf)
        {
            var reader = new PdfReader(pdf);
            var count = reader.NumberOfPages;
            reader.Close();
            return count;
        }
    }
}
