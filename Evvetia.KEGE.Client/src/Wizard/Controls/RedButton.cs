using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Button with a coloured frame; a red frame marks an action that still has to be done. A
    /// transparent frame is not drawn.
    /// </summary>
    public class RedButton : Button
    {
        private Color _borderColor = Color.Transparent;
        private ButtonBorderStyle _borderStyle = ButtonBorderStyle.Solid;

        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        public ButtonBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderColor.A > 0)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    BorderColor, 2, BorderStyle,
                    BorderColor, 2, BorderStyle,
                    BorderColor, 2, BorderStyle,
                    BorderColor, 2, BorderStyle);
            }
        }
    }
}
