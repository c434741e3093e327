// Stand-in for the maker's Evvetia.PdfViewer library (not served by any registry): zoom modes.
namespace Evvetia.PdfViewer
{
    public static class PdfZoom
    {
        public enum ZoomViewer
        {
            /// <summary>The page at its real size, 100 %.</summary>
            RealZoom
        }
    }
}
