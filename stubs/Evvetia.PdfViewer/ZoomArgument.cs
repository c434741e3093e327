// Stand-in for the maker's Evvetia.PdfViewer library (not served by any registry): the zoom step
// handed from the zoom buttons to the viewer.
namespace Evvetia.PdfViewer
{
    public class ZoomArgument
    {
        public ZoomArgument(float increment)
        {
            Increment = increment;
        }

        /// <summary>Change of the zoom in percent; negative reduces.</summary>
        public float Increment { get; }
    }
}
