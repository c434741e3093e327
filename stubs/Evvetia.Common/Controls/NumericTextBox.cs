// Stand-in for the maker's Evvetia.Common.Controls library (not served by any registry): the text box
// for whole numbers the wizard's forms use. Written from its callers: digits only, Value read from the
// text, Pattern the format a set Value is shown in.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Evvetia.Common.Controls
{
    public class NumericTextBox : TextBox
    {
        /// <summary>Format a set Value is written in, e.g. "0000"; null writes the plain number.</summary>
        public string Pattern { get; set; }

        /// <summary>Upper bound applied when the box is validated; 0 means none.</summary>
        public int MaxValue { get; set; }

        /// <summary>Value reported while the box is empty; null reports 0.</summary>
        public int? NullValue { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value
        {
            get
            {
                int value;
                return int.TryParse(Text, out value) ? value : NullValue ?? 0;
            }
            set
            {
                // Setting the value the box already reports leaves the text alone, so an empty box
                // stays empty when 0 is set.
                if (value == Value)
                    return;
                Text = Pattern != null ? value.ToString(Pattern) : value.ToString();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Pasted or assigned text keeps only its digits.
            if (Text.Any(c => !char.IsDigit(c)))
            {
                Text = new string(Text.Where(char.IsDigit).ToArray());
                SelectionStart = Text.Length;
                return;
            }
            base.OnTextChanged(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (MaxValue > 0 && Value > MaxValue)
                Value = MaxValue;
            base.OnValidating(e);
        }
    }
}
