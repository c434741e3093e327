// Stand-in for the maker's Evvetia.Print library (not served by any registry): the typefaces
// PdfTextWriter writes in.
namespace Evvetia.Print.PdfHelper
{
    public enum FontName
    {
        TIMES_ROMAN
    }
}
