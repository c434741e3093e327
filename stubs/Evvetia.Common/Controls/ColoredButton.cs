// Stand-in for the maker's Evvetia.Common.Controls library (not served by any registry): the flat
// button whose colour follows a named scheme. Written from its callers.
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.Common.Controls
{
    public class ColoredButton : Button
    {
        public enum ButtonColorEnum
        {
            Default,
            Blue,
            Green,
            Red
        }

        private ButtonColorEnum _colorSchema;

        public ButtonColorEnum ColorSchema
        {
            get { return _colorSchema; }
            set
            {
                _colorSchema = value;
                switch (value)
                {
                    // Its callers give it white captions, so the default scheme is the dark one.
                    case ButtonColorEnum.Default:
                    case ButtonColorEnum.Blue:
                        BackColor = Color.FromArgb(34, 53, 91);
                        break;
                    case ButtonColorEnum.Green:
                        BackColor = Color.FromArgb(46, 139, 87);
                        break;
                    case ButtonColorEnum.Red:
                        BackColor = Color.FromArgb(192, 57, 43);
                        break;
                    default:
                        BackColor = SystemColors.Control;
                        break;
                }
                FlatAppearance.BorderColor = BackColor;
            }
        }
    }
}
