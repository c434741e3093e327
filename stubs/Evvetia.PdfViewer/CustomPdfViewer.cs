// Stand-in for the page renderer CustomPdfViewer of the maker's Evvetia.PdfViewer library (not
// served by any registry). It draws no page: Open loads the PDF and shows "Страница 1 из N".
using System.Drawing;
using Foxit.PDF.Viewer;

namespace Evvetia.PdfViewer
{
    public class CustomPdfViewer : PdfPageView
    {
        public int? InitialOrientation { get; set; }
        public int? InitialPage { get; set; }
        public int? InitialPageMode { get; set; }
        public int? InitialVisibleNavigationPane { get; set; }
        public Zoom InitialZoomMode { get; set; }
        public int? InitialZoomPercent { get; set; }
        public int NavigationPanelWidth { get; set; }
        public Color PageColor { get; set; }
        public bool ShowBookmarkIcon { get; set; }
        public bool ShowThumbnailIcon { get; set; }
        public bool ShowToolbar { get; set; }

        public void Open(byte[] pdf)
        {
            LoadDocument(pdf);
        }

        /// <summary>Opens the document at its first page (or InitialPage when set).</summary>
        public void PrepareControls()
        {
            CurrentPage = InitialPage ?? 1;
        }
    }
}
