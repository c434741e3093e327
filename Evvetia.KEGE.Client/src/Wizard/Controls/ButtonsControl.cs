/*
 * Bottom bar of the wizard with Back, Next and Exit buttons, which raise OnBack, OnNext and
 * OnClose. Presenters change the button captions, enable or hide the buttons, and can mark Next
 * green so that Enter presses it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// Нижняя панель мастера с кнопками «Назад», «Далее» и «Выход».
    /// </summary>
    public class ButtonsControl : UserControl, IButtonsControl
    {
        /// <summary>
        /// A light green, used to show that Next can be pressed.
        /// </summary>
        private static readonly Color NextGreen = Color.FromArgb(192, 255, 192);

        private readonly Button _btnBack;
        private readonly Button _btnNext;
        private readonly Button _btnClose;
        private readonly FlowLayoutPanel _pnlButtons;

        /// <summary>
        /// Each event starts with an empty handler, so a click raises it safely even when nothing
        /// has subscribed.
        /// </summary>
        public event Action OnBack = () => { };
        public event Action OnNext = () => { };
        public event Action OnClose = () => { };

        public ButtonsControl()
        {
            Height = 53;
            BackColor = Color.FromArgb(242, 242, 242);
            _btnBack = CreateButton("< Назад");
            _btnNext = CreateButton("Далее >");
            _btnClose = CreateButton("Выход");
            _btnBack.Click += (s, e) => OnBack();
            _btnNext.Click += (s, e) => OnNext();
            _btnClose.Click += (s, e) => OnClose();
            // The panel docks to the right and does not wrap, so the buttons stay on one line at
            // the right edge.
            _pnlButtons = new FlowLayoutPanel
            {
                Dock = DockStyle.Right,
                AutoSize = true,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                Padding = new Padding(8)
            };
            // Buttons are added in this order, so they appear from left to right as Back, Next,
            // Exit.
            _pnlButtons.Controls.Add(_btnBack);
            _pnlButtons.Controls.Add(_btnNext);
            _pnlButtons.Controls.Add(_btnClose);
            Controls.Add(_pnlButtons);
        }

        private static Button CreateButton(string text)
        {
            return new Button
            {
                Text = text,
                Size = new Size(150, 32),
                Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204),
                UseVisualStyleBackColor = true
            };
        }

        public void SetNextButtonText(string text)
        {
            _btnNext.Text = text;
        }

        public void SetBackButtonText(string text)
        {
            _btnBack.Text = text;
        }

        /// <summary>
        /// With no buttons named, Next and Back are both switched.
        /// </summary>
        public void DisableButtons(bool disable, params ButtonType[] buttons)
        {
            // Only Next and Back can be switched here; Exit stays enabled whatever is passed.
            if (buttons == null || buttons.Length == 0 || buttons.Contains(ButtonType.Next))
            {
                _btnNext.Enabled = !disable;
            }
            if (buttons == null || buttons.Length == 0 || buttons.Contains(ButtonType.Back))
            {
                _btnBack.Enabled = !disable;
            }
        }

        /// <summary>
        /// Hides only Back; Next and Exit stay where they are.
        /// </summary>
        public void HideBackButton(bool hide)
        {
            _btnBack.Visible = !hide;
        }

        /// <summary>
        /// Hides the whole panel, all three buttons together.
        /// </summary>
        public void HidePanelButton(bool hide)
        {
            _pnlButtons.Visible = !hide;
        }

        /// <summary>
        /// A green Next button is also the form's Enter button.
        /// </summary>
        public void SetNextGreen(bool ok)
        {
            // The back colour shows only while UseVisualStyleBackColor is off, so the two settings
            // change together.
            _btnNext.BackColor = ok ? NextGreen : SystemColors.Control;
            _btnNext.UseVisualStyleBackColor = !ok;
            // FindForm returns null until the control sits on a form; the AcceptButton is then
            // left unchanged.
            var form = FindForm();
            if (form != null)
            {
                // Clearing the AcceptButton when not green stops Enter from pressing Next.
                form.AcceptButton = ok ? _btnNext : null;
            }
        }
    }
}
