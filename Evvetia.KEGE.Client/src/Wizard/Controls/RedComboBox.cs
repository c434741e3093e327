/*
 * Combo box that draws a frame in BorderColor over its own painting. A transparent colour draws no
 * frame.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Combo box with a coloured frame, drawn after the box paints itself.
    /// </summary>
    public class RedComboBox : ComboBox
    {
        private const int WmPaint = 0x000F;

        private Color _borderColor = Color.Transparent;

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Changing BorderStyle does not invalidate the box, so a new style appears at the next
        /// repaint.
        /// </summary>
        public ButtonBorderStyle BorderStyle { get; set; } = ButtonBorderStyle.Solid;

        protected override void WndProc(ref Message m)
        {
            // The native painting runs first, so the frame drawn after it ends up on top instead
            // of being painted over.
            base.WndProc(ref m);
            // The frame is drawn only after a paint message, and only when it is visible and the
            // window handle exists.
            if (m.Msg == WmPaint && BorderColor.A > 0 && IsHandleCreated)
            {
                using (var g = CreateGraphics())
                {
                    ControlPaint.DrawBorder(g, ClientRectangle, BorderColor, BorderStyle);
                }
            }
        }
    }
}
