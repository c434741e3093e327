using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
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
            ClientSession.Start();
            _exam = ClientSession.PlaceStation();
            _exam.ActivationCode = "2565";
        }

        /// <summary>Runs the test on a UI thread with the view shown in a form.</summary>
        private static void Shown(Control view, Action test)
        {
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new Form { Width = 1280, Height = 1024 })
                    {
                        view.Dock = DockStyle.Fill;
                        form.Controls.Add(view);
                        form.Show();
                            test();
                    }
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            error?.Throw();
        }

        /// <summary>
        /// Runs the action and answers each modal box it shows (they would block under Xvfb); gives the
        /// boxes' texts (Mono keeps a message box's text in msgbox_text).
        /// </summary>
        private static List<string> Answering(DialogResult answer, Action action)
        {
            var shown = new List<string>();
            var answerer = new System.Windows.Forms.Timer { Interval = 200 };
            answerer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    shown.Add((string)text?.GetValue(box) ?? box.Text);
                    box.DialogResult = answer;
                }
            };
            answerer.Start();
            action();
            answerer.Stop();
            return shown;
        }

        private static void Press(Control view, string button)
        {
            ((IButtonControl)view.Controls.Find(button, true).Single()).PerformClick();
        }

        [Fact]
        public void RegistrationNumberWithWrongCheckDigitIsRefusedAndRightOneIsLookedUp()
        {
            // A KIM is decrypted, for another candidate's form.
            AutofacBuilder.Get<IEvvetiaDataService>().Container.Add(new VoiceEvvetiaItem { RegistrationNumbers = new IVoiceEvvetiaRegistration[] { new VoiceEvvetiaRegistration { RegistrationNumber = "2000000000001" } } });
            var presenter = AutofacBuilder.Get<RegistrationNumberPresenter>();
            var view = presenter.CurrentView;

            Shown(view, () =>
            {
                void Enter(string number)
                {
                    view.Controls.Find("tb_Number1", true).Single().Text = number.Substring(0, 1);
                    view.Controls.Find("tb_Number2", true).Single().Text = number.Substring(1, 6);
                    view.Controls.Find("tb_Number3", true).Single().Text = number.Substring(7, 6);
                }

                var number = StationInputs.RegistrationNumber("401932807048");
                Enter(number.Substring(0, 12) + (number[12] == '0' ? '1' : '0'));
                var refused = Answering(DialogResult.OK, () => Press(view, "btn_Start"));
                Assert.StartsWith("Введён некорректный номер бланка регистрации.", Assert.Single(refused));

                Enter(number);
                var lookedUp = Answering(DialogResult.OK, () => Press(view, "btn_Start"));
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
            var view = (Control)Activator.CreateInstance(viewType);
            var raised = 0;
            viewInterface.GetEvent(eventName).AddEventHandler(view, (Action)(() => raised++));

            Shown(view, () =>
            {
                var code = view.Controls.Find("tbCode", true).SingleOrDefault();
                if (code != null)
                {
                    code.Text = _exam.ActivationCode;
                }
                // Going on to the export is confirmed in a box.
                Answering(DialogResult.Yes, () => Press(view, button));
            });

            Assert.Equal(1, raised);
        }
    }
}
