/*
 * Creates a PanelFilter that uses the resizer as the drag handle; it acts only once the caller
 * registers it, for example with Application.AddMessageFilter.
 */
using System.Windows.Forms;

namespace Evvetia.Kege.ExaminationComponent.Extensions
{
    public static class ResizePanelExtension
    {
        public static IMessageFilter EnableResize(this Control panel, 
                                                    Control resizer,
                                                    int stopPontMin,
                                                    int minWidth)
        {
            var filter = new PanelFilter(panel, resizer)
            {
                MinWidth = minWidth,
                StopPontMin = stopPontMin
            };
            return filter;
        }
    }
}
