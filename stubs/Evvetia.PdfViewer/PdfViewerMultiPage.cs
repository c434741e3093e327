// Stand-in for the page renderer PdfViewerMultiPage of the maker's Evvetia.PdfViewer library (not
// served by any registry). It draws no page: it loads the PDF, knows its page count, shows
// "Страница n из N" for the current page and keeps the zoom value it is given.
using System;
using System.Drawing;

namespace Evvetia.PdfViewer
{
    public class PdfViewerMultiPage : PdfPageView
    {
        private const float DEFAULT_ZOOM = 100;
        private const float MIN_ZOOM = 10;
        private const float MAX_ZOOM = 500;
        private float _zoom = DEFAULT_ZOOM;

        /// <summary>Raised when the zoom is back at its default, with the zoom in percent.</summary>
        public event Action<float?> OnRefreshComplete;

        public Color BackDocumentColor { get; set; }
        public bool FullVersion { get; set; }
        public bool ResizeAfterShow { get; set; }
        public bool ShowScroll { get; set; }
        public bool ShowToolBar { get; set; }

        public void LoadPdf(byte[] pdf)
        {
            LoadDocument(pdf);
        }

        public new void Show()
        {
            base.Show();
            ShowCurrentPage();
        }

        /// <summary>The zoom in percent.</summary>
        public float ZoomValueDisplay()
        {
            return _zoom;
        }

        public float SetZoomIncrement(ZoomArgument argument)
        {
            _zoom = Math.Max(MIN_ZOOM, Math.Min(MAX_ZOOM, _zoom + argument.Increment));
            return _zoom;
        }

        public void ZoomMode(PdfZoom.ZoomViewer mode)
        {
            _zoom = DEFAULT_ZOOM;
        }

        public void RefreshClick()
        {
            _zoom = DEFAULT_ZOOM;
            OnRefreshComplete?.Invoke(_zoom);
        }

        /// <summary>
        /// The stand-in draws no page and has no zoom hot keys of its own to hand on.
        /// </summary>
        public void RedirecthotKeyTo(IntPtr handle)
        {
        }
    }
}
