// Stand-in for the maker's Evvetia.Print library (not served by any registry): the font styles of
// PdfTextWriter; the values are iTextSharp's style flags.
namespace Evvetia.Print.PdfHelper
{
    public enum FontType
    {
        NORMAL = iTextSharp.text.Font.NORMAL,
        BOLD = iTextSharp.text.Font.BOLD,
        ITALIC = iTextSharp.text.Font.ITALIC
    }
}
