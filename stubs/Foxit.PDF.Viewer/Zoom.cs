// Stand-in for the Foxit PDF viewer's zoom-mode enum (not served by any registry): only the type,
// which the designer of a CustomPdfViewer sets by number.
namespace Foxit.PDF.Viewer
{
    public enum Zoom
    {
    }
}
