using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// The layout the wizard's step pages share: a grey page of 900 x 600, a dark title at the
    /// top and Tahoma controls placed by the page, each under its own name.
    /// </summary>
    internal static class ViewLayout
    {
        /// <summary>
        /// Makes the view a step page under the name and puts the title on it.
        /// </summary>
        public static void Page(Control view, string name, string title)
        {
            view.BackColor = Color.FromArgb(242, 242, 242);
            view.Name = name;
            view.Size = new Size(900, 600);
            Place(view, new Label(), "lblTitle", 40, 40, 820, 40, 16F, title, FontStyle.Bold).ForeColor = Color.FromArgb(34, 53, 91);
        }

        /// <summary>
        /// Adds the control to the view under the name, at the place and size given, in Tahoma of
        /// the given size; text, when given, is its text.
        /// </summary>
        public static T Place<T>(Control view, T control, string name, int x, int y, int width, int height,
            float fontSize, string text = null, FontStyle style = FontStyle.Regular) where T : Control
        {
            control.Font = new Font("Tahoma", fontSize, style, GraphicsUnit.Point, 204);
            control.Location = new Point(x, y);
            control.Name = name;
            control.Size = new Size(width, height);
            if (text != null)
            {
                control.Text = text;
            }
            view.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Adds a 200 x 40 button that runs click.
        /// </summary>
        public static void AddButton(Control view, string name, string text, int x, int y, EventHandler click)
        {
            var button = Place(view, new Button(), name, x, y, 200, 40, 11F, text);
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }
    }
}
