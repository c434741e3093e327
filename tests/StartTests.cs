/*
 * Checks the wizard's step order around the KeyUpload step and that starting the program brings
 * back the stored exam and the stored current step.
 */
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Xunit;

namespace Evvetia.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            ClientSession.Start();
        }

        [Fact]
        public void NextFromKeyUploadSkipsTheSideStepsAndBackGoesOneStep()
        {
            // The steps and their views are made on the UI thread, as in the program.
            Ui.Run(() =>
            {
                var steps = WizardStepsBuilder.Instance;
                // GetControl makes KeyUpload the current step, so the next and previous lookups
                // below are taken relative to it.
                steps.GetControl(typeof(KeyUploadPresenter));

                Assert.IsType<CheckTokenPresenter>(steps.GetNextStepControl());
                Assert.IsType<DemoEvvetiaShowPresenter>(steps.GetPreviousStepControl());
            });
        }

        [Fact]
        public void StartRestoresTheStoredExamAndItsStep()
        {
            var exam = ClientSession.PlaceStation();
            Events.SaveCurrentWizardStep(typeof(KeyUploadPresenter).FullName);

            Ui.Run(() => Assert.IsType<KeyUploadPresenter>(WizardForm.StartupStep()));
            Assert.Equal(exam.Key, Events.GetAuditoriumInfo().Key);
        }
    }
}
