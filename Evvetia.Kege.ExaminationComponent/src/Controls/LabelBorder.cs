/*
 * Shows an attachment icon beside its text and, when clicked, raises OnAttachmentClick carrying
 * the AttachFile string. The mouse handlers keep isHover and the back color in step, and the Paint
 * handler reads isHover to draw a black border only while the pointer hovers. The logging
 * constructor chains to the parameterless one, so both get the same look and handler wiring.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Extension;
using Evvetia.Kege.ExaminationComponent.Logger;
using Evvetia.Kege.ExaminationComponent.Properties;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    public class LabelBorder : Label
    {

        #region Поля

        private static SaveFileDialog sfd = new SaveFileDialog();
        private readonly Action<LoggerLevel, string, Exception, bool> _log;

        #endregion

        #region Свойства

        /// <summary>
        /// Written by the hover and leave handlers and read only by the Paint handler to pick the
        /// border color.
        /// </summary>
        bool isHover;

        public string AttachFile { get; set; }
        public string Md5 { get; set; }

        #endregion

        #region События 
        /// <summary>
        /// The argument is AttachFile as it stands at click time, or null if it was never set.
        /// </summary>
        public event EventHandler<string> OnAttachmentClick;
        #endregion




        #region Конструкторы
        /// <summary>
        /// this() runs first, so all styling and event wiring is in place before _log is kept.
        /// </summary>
        public LabelBorder(Action<LoggerLevel, string, Exception, bool> log)
            : this()
        {
            _log = log;
        }
        public LabelBorder()
        {
            Top = 30;
            AutoSize = true;
            Image = Resources.kege_examination_AttachFile;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = ContentAlignment.MiddleRight;
            Padding = new Padding(0, 5, 5, 5);
            ForeColor = Color.Black;
            Font = new Font("Segoe UI Light", 16, FontStyle.Regular, GraphicsUnit.Point, ((byte)204));
            MouseHover += B_MouseHover;
            MouseLeave += B_MouseLeave;
            Paint += ExaminationControl_Paint;
            Click += ButtonBorder_Click;
        }


        #endregion

        #region Методы
       

        private void ButtonBorder_Click(object sender, EventArgs e)
        {
            OnAttachmentClick?.Invoke(this, AttachFile);
        }


        private void ExaminationControl_Paint(object sender, PaintEventArgs e)
        {
            if (sender is Label label)
            {
                ControlPaint.DrawBorder(e.Graphics, label.DisplayRectangle,
                    isHover ? Color.Black : Color.Transparent, ButtonBorderStyle.Solid);
            }
        }

        private void B_MouseLeave(object sender, EventArgs e)
        {
            isHover = false;
            if (sender is Label label)
            {
                label.BackColor = Color.Transparent;
                Cursor = Cursors.Default;
            }
        }

        private void B_MouseHover(object sender, EventArgs e)
        {
            // Set before BackColor changes, since changing BackColor repaints the label and the
            // Paint handler must already see the hover state.
            isHover = true;
            if (sender is Label label)
            {
                Cursor = Cursors.Hand;
                label.BackColor = Color.WhiteSmoke;
            }
        }

        #endregion
    }
}
