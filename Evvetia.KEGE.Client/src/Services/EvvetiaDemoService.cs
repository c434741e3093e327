/*
 * Holds a PDF byte array for viewing and reports its page count and current page.
 */
using Evvetia.Common.AutofacImpl;
using Evvetia.Kege.Datasource;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.Print.PdfHelper;

namespace Evvetia.KEGE.Client.Services
{
    public class EvvetiaDemoService
    {
        private readonly byte[] _evvetiaPdf;
        private int _currentNumber;
        private static EvvetiaDemoService _instance;

        private EvvetiaDemoService(byte[] evvetiaPdf)
        {
            _currentNumber = 0;
            _evvetiaPdf = evvetiaPdf;
        }

        public int PageCount => PdfHelper.PdfPageCount(_evvetiaPdf);

        /// <summary>
        /// _currentNumber is zero-based, so at its initial 0 this reports page 1.
        /// </summary>
        public int CurrentPageNumber => _currentNumber + 1;

        public byte[] GetDocument()
        {
            return _evvetiaPdf;
        }

        /// <summary>
        /// Every call builds a new instance and overwrites the static field, so the previous
        /// document is replaced rather than reused.
        /// </summary>
        public static EvvetiaDemoService Instance(byte[] evvetia)
        {
            _instance = new EvvetiaDemoService(evvetia);
            return _instance;
        }
    }
}
