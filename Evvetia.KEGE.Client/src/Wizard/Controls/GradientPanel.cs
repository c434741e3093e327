/*
 * Paints the panel's background as a left-to-right blend from ColorBegin to ColorEnd, refilling
 * the whole surface on each resize.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Panel filled with a horizontal gradient; the screens use a thin one as a separator line.
    /// </summary>
    public class GradientPanel : Panel
    {
        public GradientPanel()
        {
            DoubleBuffered = true;
            // The gradient spans the whole client area, so a resize must repaint everything, not
            // only the newly exposed strip.
            ResizeRedraw = true;
        }

        public Color ColorBegin { get; set; } = Color.FromArgb(34, 53, 91);

        public Color ColorEnd { get; set; } = Color.White;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // LinearGradientBrush throws on a zero-width or zero-height rectangle, so a collapsed
            // panel paints nothing.
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                return;
            }
            using (var brush = new LinearGradientBrush(ClientRectangle, ColorBegin, ColorEnd, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
