// Stand-in for the maker's Evvetia.Print library (not served by any registry): the horizontal
// alignment of a PdfTableWriter cell; the values are iTextSharp's.
namespace Evvetia.Print.PdfHelper
{
    public enum Aligment
    {
        LEFT = iTextSharp.text.Element.ALIGN_LEFT,
        CENTER = iTextSharp.text.Element.ALIGN_CENTER
    }
}
