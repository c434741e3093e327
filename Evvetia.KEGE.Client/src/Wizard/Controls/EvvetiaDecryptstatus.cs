/*
 * Shows one check result as a status picture plus a message. Setting Status updates both the
 * picture and the text colour. SetTitle fills the message with the exam date, region and subject,
 * then resizes the line. When a DataError was given, clicking the message opens its full report.
 */
using System.Drawing;
using System.Windows.Forms;
using Evvetia.Integrations.CheckRules;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// One status line: the picture of the check result and its message. The caller sizes the
    /// line from GetSizeF.
    /// </summary>
    public class EvvetiaDecryptstatus : UserControl
    {
        /// <summary>
        /// The picture's ImageType holds the same state as Status, translated by GetImageType.
        /// </summary>
        private readonly CustomPictureBox _picture;
        private readonly Label _label;
        private CheckRuleResult _status;
        /// <summary>
        /// Set only by SetTitle; while null, clicking the message does nothing.
        /// </summary>
        private DataError _dataError;

        public EvvetiaDecryptstatus()
        {
            Margin = new Padding(3, 2, 3, 2);
            _picture = new CustomPictureBox { Dock = DockStyle.Left, Width = 20 };
            _label = new Label
            {
                Dock = DockStyle.Fill,
                Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 204),
                TextAlign = ContentAlignment.MiddleLeft
            };
            _label.Click += (s, e) => ShowDetails();
            // The Fill label is added before the left-docked picture, so docking gives the picture
            // its 20-pixel strip first and the label fills the rest.
            Controls.Add(_label);
            Controls.Add(_picture);
        }

        public string Message
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public CheckRuleResult Status
        {
            get { return _status; }
            set
            {
                _status = value;
                _picture.SetImage(GetImageType(value));
                // The text turns red for STATUS_ERROR or whenever UIUtility's colour for the
                // status is red, and is black in every other case.
                _label.ForeColor = UIUtility.GetColor(value) == Color.Red || value == CheckRuleResult.STATUS_ERROR ? Color.Red : Color.Black;
            }
        }

        /// <summary>
        /// The size the message needs in the line's font.
        /// </summary>
        public SizeF GetSizeF()
        {
            // CreateGraphics draws on this control, and using disposes the Graphics once the text
            // is measured; a null message is measured as empty.
            using (var g = CreateGraphics())
            {
                return g.MeasureString(Message ?? string.Empty, _label.Font);
            }
        }

        /// <summary>
        /// Shows what the materials are checked against: exam date, region and subject. With
        /// dataError set, a click on the line opens the full report.
        /// </summary>
        public void SetTitle(EvvetiaCheckRules rules, CheckRuleResult status, DataError dataError)
        {
            // The date is shown as day.month.year; region and subject are padded to two digits
            // when they are numbers, so region 5 shows as 05.
            Message = string.Format("Проверка КИМ: дата экзамена {0:dd.MM.yyyy}, код региона {1:00}, код предмета {2:00}",
                rules.ExamDate, rules.Region, rules.SubjectCode);
            Status = status;
            _dataError = dataError;
            var size = GetSizeF();
            // The width adds 100 to the text's measured width. The height is the text height plus
            // 2, at least 18. For example, a text measuring 300 by 14.5 gives 400 by 18, since 14
            // + 2 = 16 is below 18.
            Size = new Size((int)size.Width + 100, System.Math.Max((int)size.Height + 2, 18));
        }

        private void ShowDetails()
        {
            if (_dataError != null)
            {
                // The report opens as a modal dialog owned by this line and is disposed when it
                // closes.
                using (var form = new MessageErrorForm(_dataError))
                {
                    form.ShowDialog(this);
                }
            }
        }

        private static ImageType GetImageType(CheckRuleResult status)
        {
            // STATUS_OK and Success map to the same Good picture; statuses not tested here are
            // left to UIUtility.GetImageType.
            if (status == CheckRuleResult.STATUS_OK || status == CheckRuleResult.Success)
            {
                return ImageType.Good;
            }
            if (status == CheckRuleResult.STATUS_ERROR)
            {
                return ImageType.Bad;
            }
            if (status == CheckRuleResult.Warning)
            {
                return ImageType.Warning;
            }
            if (status == CheckRuleResult.RAW)
            {
                return ImageType.Info;
            }
            return UIUtility.GetImageType(status);
        }
    }
}
