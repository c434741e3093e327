/*
 * Shows a PDF, given as bytes, between an optional title label and a bottom button panel. Clicking
 * the button raises Next for whoever listens. IsOvz picks the title text, HeaderShow hides or
 * shows the title, and NextButtonText renames the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.MVP.Views;
using Evvetia.PdfViewer;

namespace Evvetia.KEGE.Client.Wizard.View
{
    /// <summary>
    /// Инструкция участнику экзамена: the instruction PDF and the button that goes on. Shown as a
    /// wizard step and, without the header, in the instruction window of the exam.
    /// </summary>
    public class EvvetiaInstructionsView : WizardViewBase, IEvvetiaInstructionsView
    {
        private Label lblHeader;
        private CustomPdfViewer pdfViewer;
        private Panel pnlButtons;
        private Button btnNext;
        private bool _isOvz;

        /// <summary>
        /// Starts as an empty delegate, so btnNext_Click can invoke it with no subscribers without
        /// a null check.
        /// </summary>
        public event Action Next = () => { };

        public EvvetiaInstructionsView()
        {
            InitializeComponent();
        }

        public bool HeaderShow
        {
            get { return lblHeader.Visible; }
            set { lblHeader.Visible = value; }
        }

        /// <summary>
        /// The station works for participants with disabilities (ОВЗ); the header says so.
        /// </summary>
        public bool IsOvz
        {
            get { return _isOvz; }
            set
            {
                _isOvz = value;
                // Only the text changes here; whether the title is shown stays under HeaderShow.
                lblHeader.Text = value
                    ? "Инструкция для участника экзамена с ОВЗ"
                    : "Инструкция для участника экзамена";
            }
        }

        public string NextButtonText
        {
            get { return btnNext.Text; }
            set { btnNext.Text = value; }
        }

        public void ShowPage(byte[] pdf)
        {
            pdfViewer.Open(pdf);
            pdfViewer.PrepareControls();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        /// <summary>
        /// The dock order follows the Controls collection. Later-added controls dock first, so the
        /// panel takes the bottom, the label takes the top, and the viewer fills the remaining
        /// space.
        /// </summary>
        private void InitializeComponent()
        {
            lblHeader = new Label();
            pdfViewer = new CustomPdfViewer();
            pnlButtons = new Panel();
            btnNext = new Button();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // lblHeader
            // 
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Font = new Font("Tahoma", 14F, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblHeader.ForeColor = Color.FromArgb(34, 53, 91);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(900, 50);
            lblHeader.Text = "Инструкция для участника экзамена";
            lblHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pdfViewer
            // 
            pdfViewer.BackColor = Color.White;
            pdfViewer.Dock = DockStyle.Fill;
            pdfViewer.Name = "pdfViewer";
            btnNext.Anchor = AnchorStyles.Top;
            ViewLayout.Place(pnlButtons, btnNext, "btnNext", 350, 10, 200, 40, 11F, "Продолжить").Click += btnNext_Click;
            // 
            // pnlButtons
            // 
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(900, 60);
            // 
            // EvvetiaInstructionsView
            // 
            BackColor = Color.FromArgb(242, 242, 242);
            Controls.Add(pdfViewer);
            Controls.Add(lblHeader);
            Controls.Add(pnlButtons);
            Name = "EvvetiaInstructionsView";
            Size = new Size(900, 600);
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
