/*
 * Ends the exam in the wizard: it shows the last stored EVVETIA's numbers, subject, answer
 * checksum and answer count. It advances only when the entered technical-specialist password
 * matches the configured application password. A protocol event jumps straight to the answers
 * protocol step with no password check.
 */
using System;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Common.Infrastructure;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    class HashStoreFormPresenter : WizardPresenterBase<IHashStoreForm>
    {
        public HashStoreFormPresenter(IVoiceDatasourceService datasource, ILogger logger, Type form,
            WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            View.OnNextView += View_OnNextView;
            View.OnProtocol += View_OnProtocol;
        }

        private void View_OnProtocol()
        {
            ToStep(typeof(AnswersProtocolPresenter));
        }

        private void View_OnNextView()
        {
            var password = View.GetPassword();
            // string.Equals is an ordinal, case-sensitive comparison that is false when only one
            // side is null; the configured password is fetched from the Autofac container on every
            // attempt.
            if (string.Equals(password, AutofacBuilder.Get<IConfigurator>().Application.Password))
            {
                ToNextStep();
            }
            else
            {
                // A wrong password only shows a message, so the step stays open and can be
                // retried.
                MessageBox.Show("Введен неверный пароль!", "Ввод пароля технического специалиста", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region IWizardStep Members

        public override void DisplayStep()
        {
            // Passing false reads the last EVVETIA record as stored; a null result would throw on the
            // next line, so this step assumes a EVVETIA was recorded earlier.
            var evvetia = Events.GetLastEvvetiaInfo(false);
            View.SetEvvetiaBr(evvetia.EvvetiaNumber, evvetia.RegistrationNumber);
            View.SetSubject(evvetia.ExamInfo.SubjectCode.SubjectName);
            View.ShowAnswersHash(evvetia.CheckSum);
            // Passes the answered count first, then the total task count.
            View.ShowAnswerCounter(evvetia.AnswerCount, evvetia.TaskCount);
            // base.DisplayStep runs only after every view field has been filled.
            base.DisplayStep();
        }

        /// <summary>
        /// Always reports completed, so completion never holds this step back; the password check
        /// lives only in View_OnNextView.
        /// </summary>
        public override bool IsStepCompleted => true;

        public override string StepName => "Экзамен закончен";

        public override string Description => StepName;

        public override bool FinishPrintIsVisible => false;

        public override bool WizardButtonsIsVisible => false;

        public override bool WizardHeaderIsVisible => false;

        public override bool WizardBreadcumbIsVisible => false;

        public override bool ShowInFullScreenMode => true;

        #endregion
    }
}
