// Stand-in for CustomPdfViewerContainer of the maker's Evvetia.PdfViewer library (not served by any
// registry): the holder that a page renderer's events are attached to. The stand-in renderer draws
// no page and raises no page event, so there is nothing to attach.
using System.Windows.Forms;

namespace Evvetia.PdfViewer
{
    public class CustomPdfViewerContainer
    {
        public CustomPdfViewerContainer(int index, Control owner)
        {
        }

        public void AttachEvent(CustomPdfViewer viewer)
        {
        }
    }
}
