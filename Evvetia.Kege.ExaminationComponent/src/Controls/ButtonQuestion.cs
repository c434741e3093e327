/*
 * A square numbered question button whose background image shows one of three states: unanswered,
 * answered, or currently selected. ToSelected switches to the active image with white text and
 * sets Selected. ToUnselected clears Selected and picks the answered or unanswered image from
 * HasAnswer. Setting HasAnswer reapplies that look only when the button is not selected, so the
 * active image stays until ToUnselected runs. Hovering shrinks the font and draws a thin black
 * border, and leaving restores both.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Evvetia.Kege.ExaminationComponent.Properties;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    using System;
    using System.Collections.Concurrent;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class ButtonQuestion : Button
    {
        private IContainer components;
        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        public int QuestionNumber { get; set; }
        /// <summary>
        /// Starts false, so the constructor's ToUnselected call shows the unanswered image.
        /// </summary>
        private bool _hasAnswer;
        [Category("Appearance"), DefaultValue(true)]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public bool HasAnswer
        {
            get => _hasAnswer;
            set
            {
                _hasAnswer = value;
                // While the button is selected, the active image is kept; ToUnselected later reads
                // the new value.
                if (!Selected)
                {
                    ToUnselected();
                }
            }
        }
        public int PdfPageNumber { get; set; }
        public bool Selected { get; set; }
        public ButtonQuestion()
        {
            Width = 35;
            Height = 35;
            Margin = new Padding(0, 10, 0 ,10);
            Padding = new Padding(0,0,0,0);
            BackColor = Color.Transparent;
            BackgroundImage = Resources.kege_examination_number_before;
            BackgroundImageLayout = ImageLayout.Center;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ForeColor = Color.FromArgb(34, 53, 91);
            Font = new Font("Segoe UI Light", 12, FontStyle.Regular, GraphicsUnit.Point, 204);
            TextAlign = ContentAlignment.MiddleCenter;
            UseVisualStyleBackColor = false;
            // Creates the container before ToUnselected sets the starting image and text colour.
            InitializeComponent();
            ToUnselected();
            // Both handlers receive this button as sender.
            MouseLeave += B_MouseLeave;
            MouseHover += B_MouseHover;
        }

        /// <summary>
        /// Puts back the 12 pt font and the zero border set in the constructor, undoing
        /// B_MouseHover.
        /// </summary>
        private void B_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button == null)
                return;
            button.FlatAppearance.BorderSize = 0;
            Font = new Font("Segoe UI Light", 12, FontStyle.Regular, GraphicsUnit.Point, 204);
        }

        private void B_MouseHover(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button == null)
                return;

            // Hover shows a smaller 10 pt font inside a 1-pixel black border.
            Font = new Font("Segoe UI Light", 10, FontStyle.Regular, GraphicsUnit.Point, 204);
            button.FlatAppearance.BorderSize = 1;
            button.FlatAppearance.BorderColor = Color.Black;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Selected is set here and cleared by ToUnselected. While it stays true, changes to
        /// HasAnswer do not repaint.
        /// </summary>
        public void ToSelected()
        {
            BackgroundImage = Resources.kege_examination_number_active;
            ForeColor = Color.White;
            Selected = true;
        }

        /// <summary>
        /// Text colour returns to the constructor's dark blue, and the image follows HasAnswer:
        /// done when answered, before otherwise.
        /// </summary>
        public void ToUnselected()
        {
            ForeColor = Color.FromArgb(34, 53, 91);
            Selected = false;
            if (HasAnswer)
            {
                BackgroundImage = Resources.kege_examination_number_done;
            }
            else
            {
                BackgroundImage = Resources.kege_examination_number_before;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
