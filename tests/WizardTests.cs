/*
 * Tests the wizard's step views on the single UI thread that Ui provides. Each test makes or
 * fetches a view on that thread, shows it in a form with Ui.Shown, and drives it by filling text
 * boxes and pressing buttons found by name. Meanwhile Ui.Answering closes the message boxes that
 * appear and returns their texts for the assertions. One test checks how a registration number is
 * refused or looked up; the theory checks that each step's button raises its event once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Entities.Entity;
using Evvetia.Integrations;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.KEGE.Client.Wizard.MVP.Views;
using Evvetia.KEGE.Client.Wizard.View;
using Xunit;

namespace Evvetia.Tests
{
    public class WizardTests
    {
        private readonly ExamInfo _exam;

        /// <summary>Each test starts from the station placed for the exam, with its activation code.</summary>
        public WizardTests()
        {
            // xUnit makes a new instance for each test, so every test gets a fresh session and
            // station.
            ClientSession.Start();
            _exam = ClientSession.PlaceStation();
            _exam.ActivationCode = "2565";
        }

        [Fact]
        public void RegistrationNumberWithWrongCheckDigitIsRefusedAndRightOneIsLookedUp()
        {
            // A KIM is decrypted, for another candidate's form.
            AutofacBuilder.Get<IEvvetiaDataService>().Container.Add(new VoiceEvvetiaItem { RegistrationNumbers = new IVoiceEvvetiaRegistration[] { new VoiceEvvetiaRegistration { RegistrationNumber = "2000000000001" } } });
            Control view = null;
            // The view is fetched inside Ui.Run so that it and any controls it creates belong to
            // the UI thread that Ui.Shown later uses.
            Ui.Run(() => view = AutofacBuilder.Get<RegistrationNumberPresenter>().CurrentView);

            Ui.Shown(view, () =>
            {
                // Splits a 13-character number as 1 + 6 + 6: "4019328070481" gives "4", "019328"
                // and "070481". A shorter string makes Substring throw.
                void Enter(string number)
                {
                    view.Controls.Find("tb_Number1", true).Single().Text = number.Substring(0, 1);
                    view.Controls.Find("tb_Number2", true).Single().Text = number.Substring(1, 6);
                    view.Controls.Find("tb_Number3", true).Single().Text = number.Substring(7, 6);
                }

                // The check digit of 401932807048 is 6 (a form no other test decrypts a KIM for).
                Enter("4019328070481");
                // Assert.Single then requires exactly one box, answered with OK.
                var refused = Ui.Answering(DialogResult.OK, () => Ui.Press(view, "btn_Start"));
                Assert.StartsWith("Введён некорректный номер бланка регистрации.", Assert.Single(refused));

                Enter("4019328070486");
                var lookedUp = Ui.Answering(DialogResult.OK, () => Ui.Press(view, "btn_Start"));
                Assert.StartsWith("Введённый номер бланка регистрации не найден в базе номеров.", Assert.Single(lookedUp));
            });
        }

        [Theory]
        [InlineData(typeof(IRegAppsView), typeof(RegAppsView), "btnRegister", "OnCompleted")]
        [InlineData(typeof(IEvvetiaInstructionsView), typeof(EvvetiaInstructionsView), "btnNext", "Next")]
        [InlineData(typeof(IVerifideSelectedEvvetiaView), typeof(VerifideSelectedEvvetiaView), "btnNext", "OnAllOk")]
        [InlineData(typeof(IActivationExam), typeof(ActivationExamView), "btnStart", "OnStart")]
        [InlineData(typeof(IEarlyFinish), typeof(EarlyFinishView), "btnFinish", "OnNextView")]
        [InlineData(typeof(IHashStoreForm), typeof(HashStoreFormView), "btnNext", "OnNextView")]
        [InlineData(typeof(ISaveResultView), typeof(SaveResultsView), "btnExport", "OnExport")]
        public void StepViewRaisesItsEventWhenItsButtonIsPressed(Type viewInterface, Type viewType, string button, string eventName)
        {
            // What the steps ask before going on: a registered software list, the exam's activation code.
            Events.RegisterSoftware(new Evvetia.Kege.Datasource.Data.RegisteredSoftware { ExamInfoId = _exam.Key, Name = "Python", Version = "3.12" });
            Control view = null;
            Ui.Run(() => view = (Control)Activator.CreateInstance(viewType));
            // Counts the handler's calls.
            var raised = 0;
            // The event is attached through the interface by reflection with an Action delegate,
            // so each listed event must be of type Action or AddEventHandler throws.
            viewInterface.GetEvent(eventName).AddEventHandler(view, (Action)(() => raised++));

            Ui.Shown(view, () =>
            {
                // Only views with a tbCode box, such as the activation step, are given the code;
                // the others skip this.
                var code = view.Controls.Find("tbCode", true).SingleOrDefault();
                if (code != null)
                {
                    code.Text = _exam.ActivationCode;
                }
                // Going on to the export is confirmed in a box.
                Ui.Answering(DialogResult.Yes, () => Ui.Press(view, button));
            });

            // Exactly one raise is required, so a missed or doubled event both fail.
            Assert.Equal(1, raised);
        }
    }
}
