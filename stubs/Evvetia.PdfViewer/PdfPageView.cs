// Stand-in for the page renderer of the maker's Evvetia.PdfViewer library (not served by any
// registry): the shared part of PdfViewerMultiPage and CustomPdfViewer. It draws no page; it reads
// the page count from the PDF (iTextSharp.LGPLv2.Core) and shows "Страница n из N" for the current
// page.
using System.Drawing;
using System.Windows.Forms;
using iTextSharp.text.pdf;

namespace Evvetia.PdfViewer
{
    public abstract class PdfPageView : Control
    {
        private int _currentPage;
        private byte[] _document;
        private int _pageCount;

        protected PdfPageView()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            // Its own colour, so the page caption stays legible on a host that writes white.
            ForeColor = Color.DimGray;
        }

        /// <summary>1-based; a page outside the document shows nothing.</summary>
        public int CurrentPage
        {
            get => _currentPage;
            set
            {
                _currentPage = value;
                ShowCurrentPage();
            }
        }

        protected void LoadDocument(byte[] pdf)
        {
            var reader = new PdfReader(pdf);
            try
            {
                _pageCount = reader.NumberOfPages;
            }
            finally
            {
                reader.Close();
            }
            _document = pdf;
            ShowCurrentPage();
        }

        public void Clear()
        {
            _document = null;
            _pageCount = 0;
            ShowCurrentPage();
        }

        protected void ShowCurrentPage()
        {
            Text = _document != null && _currentPage >= 1 && _currentPage <= _pageCount
                ? $"Страница {_currentPage} из {_pageCount}"
                : string.Empty;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
