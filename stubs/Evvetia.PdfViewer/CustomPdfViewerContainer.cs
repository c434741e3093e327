// Stand-in for CustomPdfViewerContainer of the maker's Evvetia.PdfViewer library (not served by any
// registry): the holder that a page renderer's events are attached to. The stand-in renderer draws
// no page and raises no page event, so the container only keeps the viewers attached to it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Evvetia.PdfViewer
{
    public class CustomPdfViewerContainer
    {
        private readonly List<CustomPdfViewer> _viewers = new List<CustomPdfViewer>();

        public CustomPdfViewerContainer(int index, Control owner)
        {
            Index = index;
            Owner = owner;
        }

        public int Index { get; }

        public Control Owner { get; }

        public IReadOnlyList<CustomPdfViewer> Viewers => _viewers;

        public void AttachEvent(CustomPdfViewer viewer)
        {
            _viewers.Add(viewer);
        }
    }
}
