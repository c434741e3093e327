/*
 * Confirmation step for the organizer. BindData shows the registration form and KIM numbers of the
 * selected variant. InitStep unticks the check, and ValidateForm reports whether it is ticked,
 * showing a warning only when asked to. The Continue and Back buttons only raise OnAllOk and
 * OnPrev; the click handlers do not call ValidateForm.
 */
using System;
using System.Windows.Forms;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.View;

namespace Evvetia.KEGE.Client.Wizard.MVP.Views
{
    /// <summary>
    /// Учет номера КИМ: the registration form number and the KIM number of the participant, which
    /// the organizer checks and confirms before the participant goes on.
    /// </summary>
    public class VerifideSelectedEvvetiaView : WizardViewBase, IVerifideSelectedEvvetiaView
    {
        private Label lblRegistrationNumber;
        private Label lblEvvetiaNumber;
        private CheckBox chkVerified;

        public event Action OnAllOk = () => { };
        public event Action OnPrev = () => { };

        public VerifideSelectedEvvetiaView()
        {
            InitializeComponent();
        }

        public void BindData(EvvetiaDataSelected variant)
        {
            lblRegistrationNumber.Text = "Номер бланка регистрации: " + variant.EvvetiaRegistration.RegistrationNumber;
            lblEvvetiaNumber.Text = "Номер КИМ: " + variant.EvvetiaRegistration.EvvetiaNumber;
        }

        public void InitStep()
        {
            // Unticking at each start of the step means a tick made for an earlier participant
            // does not count for the next one.
            chkVerified.Checked = false;
        }

        /// <summary>
        /// The step is valid once the organizer has ticked the check.
        /// </summary>
        public override bool ValidateForm(bool showMessages)
        {
            // With showMessages false the result is the same, only silent, so this can be called
            // just to test the state.
            if (!chkVerified.Checked && showMessages)
            {
                MessageBox.Show(this, "Подтвердите, что номер бланка регистрации и номер КИМ сверены.", "Учет номера КИМ",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Returns the live state of the check box, read at the moment of the call.
            return chkVerified.Checked;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            OnAllOk();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            OnPrev();
        }

        /// <summary>
        /// Built with ViewLayout: the title comes from Page, and the check box text is the
        /// statement the organizer confirms.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            ViewLayout.Page(this, "VerifideSelectedEvvetiaView", "Сверьте номер бланка регистрации и номер КИМ");
            lblRegistrationNumber = ViewLayout.Place(this, new Label(), "lblRegistrationNumber", 40, 110, 820, 30, 14F);
            lblEvvetiaNumber = ViewLayout.Place(this, new Label(), "lblEvvetiaNumber", 40, 150, 820, 30, 14F);
            chkVerified = ViewLayout.Place(this, new CheckBox(), "chkVerified", 40, 210, 820, 30, 11F,
                "Номер бланка регистрации и номер КИМ сверены");
            ViewLayout.AddButton(this, "btnPrev", "< Назад", 40, 270, btnPrev_Click);
            ViewLayout.AddButton(this, "btnNext", "Продолжить", 260, 270, btnNext_Click);
            ResumeLayout(false);
        }
    }
}
