/*
 * Drives the real wizard of the main window through exam day on the UI thread, pressing its
 * buttons and filling its boxes through Ui, and checks both the step reached and the candidate's
 * record in the store. Before every test the constructor rebuilds the station's state: the
 * placement with its activation code and working folder, no candidate record, a CD folder holding
 * one KIM for Form made with KimKey, and a key file for this machine carrying the same KimKey,
 * loaded into AppConfigContainer. Restart then shows the token-check step. The helpers GoToExam,
 * Register, StartExam, FinishExam and AgreeToAnswers each go one stage further than the one
 * before, so a test starts at the stage it needs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.WMI;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.ExaminationComponent.Controls;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.View;
using Evvetia.Serializer.Serializer;
using iTextSharp.text.pdf;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>
    /// Exam day in the program's main window, on a station left as the preparation leaves it: placed,
    /// the KIM on the CD, the access key loaded. Each test goes through the screens from the token check.
    /// </summary>
    public class ExamDayTests
    {
        /// <summary>
        /// Password is what the technician's prompts and HashStoreForm accept. Code is stored as
        /// the station's activation code and typed on the activation screen. It equals the code
        /// ClientCoreTests derives for this same placement.
        /// </summary>
        private const string Password = "12345", Code = "2565";
        /// <summary>
        /// Register splits the number into 1, 6 and 6 characters, so it must be at least 13 long.
        /// The same value goes into the KIM and onto the registration screen.
        /// </summary>
        private static readonly string Form = StationInputs.RegistrationNumber("401932807047");
        /// <summary>
        /// A new key per run. The KIM and the key file both carry it, which is what lets decryption
        /// succeed; the other-key test writes a KIM with a different key.
        /// </summary>
        private static readonly byte[] KimKey = Guid.NewGuid().ToByteArray();
        private readonly ExamInfo _exam;

        public ExamDayTests()
        {
            ClientSession.Start();
            _exam = ClientSession.PlaceStation();
            _exam.ActivationCode = Code;
            _exam.WorkingDir = Path.Combine(ClientSession.Home, "work");
            // Saved again because ActivationCode and WorkingDir were set after PlaceStation had
            // already stored the exam.
            Events.SaveAuditoriumInfo(_exam);
            // The session's store is shared between tests, so a candidate record left by an
            // earlier test is cleared here.
            Events.ClearEvvetiaInfo();
            var cd = Path.Combine(ClientSession.Home, "cd");
            // The folder is deleted first so it holds only this test's KIM; the other-key test
            // later writes into the same folder.
            if (Directory.Exists(cd))
                Directory.Delete(cd, true);
            StationInputs.Kim(cd, ClientSession.ExamDate, 77, 25, 101, new[] { Form }, KimKey);
            // The key file is tied to this machine's WMI hash and to the exam date, region 77,
            // station 12, room 12 and subject 25. It is then read back with BSerializer and set as
            // the current key together with its path.
            var key = StationInputs.KeyFile(Path.Combine(ClientSession.Home, "keys"), WmiUtility.GetUniqueHash(out _), ClientSession.ExamDate, 77, 12, 12, 25, KimKey);
            AppConfigContainer.SetKey(new BSerializer().Deserialize<KeyExchangeMetadata>(File.ReadAllBytes(key)), key);
            // Storing the token check as the current step makes WizardForm.StartupStep open there.
            Events.SaveCurrentWizardStep(typeof(KEGE.Client.Wizard.MVP.Presenters.CheckTokenPresenter).FullName);
            Ui.Run(Restart);
        }

        /// <summary>
        /// As in a new run of the program: no candidate's record at hand, no variant on the exam screen (whose
        /// clock stands still), the main window at the stored step.
        /// </summary>
        private static void Restart()
        {
            // The private static field is cleared through reflection, so no candidate from before
            // the restart stays in Events' memory.
            typeof(Events).GetField("_currentEvvetia", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(ExaminationControl).GetProperty(nameof(ExaminationControl.VariantInitialized)).SetValue(Exam, false);
            // The countdown is stopped so it cannot run on its own during a test; the countdown
            // test fires its ticks by hand.
            Clock.Stop();
            Ui.Main.ShowStep(WizardForm.StartupStep());
        }

        private static IVoiceDatasourceService Store => AutofacBuilder.Get<IVoiceDatasourceService>();

        /// <summary>
        /// Steps are matched by presenter type name, so "CheckToken" finds CheckTokenPresenter;
        /// Single throws if there is no match or more than one.
        /// </summary>
        private static IWizardStep Step(string name) => WizardStepsBuilder.Instance.WizardSteps.Single(s => s.GetType().Name == name + "Presenter");

        private static Control View(string step) => (Control)Step(step).WizardControl;

        /// <summary>
        /// Strips "Presenter", so Current yields the same short names that Step takes.
        /// </summary>
        private static string Current => WizardStepsBuilder.Instance.CurrentStep.GetType().Name.Replace("Presenter", "");

        private static ExaminationControl Exam => ((Examination)View("Examination")).GetControl;

        /// <summary>
        /// Reads ExaminationControl's private timer field through reflection; each call fetches it
        /// afresh from the current exam screen.
        /// </summary>
        private static Timer Clock => (Timer)typeof(ExaminationControl).GetField("timer_Examination", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Exam);

        /// <summary>
        /// Queried from the store on every use, so assertions see what was last saved, not an
        /// object held in memory.
        /// </summary>
        private static EvvetiaInfo Record => Store.Get<EvvetiaInfo>(x => x.RegistrationNumber == Form);

        /// <summary>The token check (PIN) and "Перейти к сдаче экзамена"; gives the status lines.</summary>
        private static string[] GoToExam()
        {
            var view = View("CheckToken");
            var token = (TokenValidationControl)view.Controls.Find("tokenValidationControl1", true).Single();
            // Answers the dialog that the refresh raises with OK and types the PIN "1234" into it.
            Ui.Answering(DialogResult.OK, () => token.btn_RefreshToken.PerformClick(), "1234");
            Ui.Click(view, "btn_Print", true);
            // Covers both outcomes: the wizard moves on after a good check, or a status line
            // reports code 301 when the KIM cannot be decrypted. Either one ends the wait, so the
            // caller can assert on whichever happened.
            Ui.Until(() => Current != "CheckToken" || Lines().Any(l => l.Contains("Код 301")));
            return Lines();

            string[] Lines() => view.Controls.Find("pn_status", true).Single().Controls.OfType<EvvetiaDecryptstatus>().Select(s => s.Message).ToArray();
        }

        private static void Register(string number)
        {
            var view = View("RegistrationNumber");
            // The number goes into three boxes in order: its first character, then the next six,
            // then the six after those.
            view.Controls.Find("tb_Number1", true).Single().Text = number.Substring(0, 1);
            view.Controls.Find("tb_Number2", true).Single().Text = number.Substring(1, 6);
            view.Controls.Find("tb_Number3", true).Single().Text = number.Substring(7, 6);
            Ui.Press(view, "btn_Start");
        }

        /// <summary>From the token check to the exam screen: registration, instructions, the operator's check, activation.</summary>
        private static void StartExam()
        {
            GoToExam();
            Register(Form);
            Ui.Press(View("EvvetiaInstructions"), "btnNext");
            ((CheckBox)View("VerifideSelectedEvvetia").Controls.Find("chkVerified", true).Single()).Checked = true;
            Ui.Press(View("VerifideSelectedEvvetia"), "btnNext");
            View("ActivationExam").Controls.Find("tbCode", true).Single().Text = Code;
            Ui.Press(View("ActivationExam"), "btnStart");
        }

        /// <summary>The exam ended early and its answers reviewed: the agreement screen.</summary>
        private static void FinishExam()
        {
            StartExam();
            Ui.Click(Exam, "button_PretermExit", true);
            Ui.Press(View("EarlyFinish"), "btnFinish");
        }

        /// <summary>The answers agreed: the protocol screen.</summary>
        private static void AgreeToAnswers()
        {
            FinishExam();
            Ui.Press(View("AgreeAnswers"), "btAgree");
            Ui.Press(View("AgreeAnswers"), "btNext");
        }

        [Fact]
        public void TokenCheckedTheKimsAreDecryptedWithTheLoadedKeyAndRegistrationFollows()
        {
            Ui.Run(() =>
            {
                GoToExam();

                Assert.Equal("RegistrationNumber", Current);
                // After a good check the decrypted container must hold exactly one variant, 101,
                // as StationInputs.Kim wrote it in the constructor.
                Assert.Equal(101, AutofacBuilder.Get<IEvvetiaDataService>().Container.VoiceEvvetiaItems.Single().VariantCode);
            });
        }

        [Fact]
        public void KimsOfAnotherKeyAreNotDecryptedAndTheScreenSaysWhy()
        {
            // Overwrites the KIM in the same folder with one made with a fresh key, which the
            // loaded key file does not carry.
            StationInputs.Kim(Path.Combine(ClientSession.Home, "cd"), ClientSession.ExamDate, 77, 25, 101, new[] { Form }, Guid.NewGuid().ToByteArray());
            Ui.Run(() =>
            {
                // The status line names the file built from region 77, subject 25, the date
                // 20270315 and variant 101.
                Assert.Contains("Файл 77_25_20270315_101.kim. Код 301. КИМ не расшифрован", GoToExam());
                Assert.Equal("CheckToken", Current);
            });
        }

        [Fact]
        public void ExamInterruptedByARestartResumesAtItsStatusAfterTheTokenCheck()
        {
            // A record already in ExamStarted, with the exam screen as the stored step. After the
            // restart the program still opens at the token check, and past it goes straight to
            // activation rather than to registration.
            Events.SaveEvvetiaInfo(new EvvetiaInfo { ExamGlobalId = _exam.ExamGlobalId, RegistrationNumber = Form, EvvetiaNumber = "0101000001", Status = EvvetiaInfoStatusEnum.ExamStarted });
            Events.SaveCurrentWizardStep(typeof(KEGE.Client.Wizard.MVP.Presenters.ExaminationPresenter).FullName);
            Ui.Run(() =>
            {
                Ui.Main.ShowStep(WizardForm.StartupStep());
                Assert.Equal("CheckToken", Current);

                GoToExam();
                Assert.Equal("ActivationExam", Current);
            });
        }

        [Fact]
        public void CandidateBackFromTheEarlyFinishScreenResumesTheExamAfterARestart()
        {
            Ui.Run(() =>
            {
                StartExam();
                var begun = Record.DateTimeBeginExam;
                Ui.Click(Exam, "button_PretermExit", true);
                Ui.Press(View("EarlyFinish"), "btnPrev");
                // Going back from the early-finish screen leaves the status at ExamFinished. The
                // rest of the test shows that a restart from this status still resumes at
                // activation.
                Assert.Equal(EvvetiaInfoStatusEnum.ExamFinished, Record.Status);
                var next = (Button)Exam.Controls.Find("buttonToRight", true).Single().Controls[0];
                next.PerformClick();
                Exam.Controls.Find("textBox_Answer", true).Single().Text = "42";
                Ui.Click(Exam, "button_SaveAnswer");
                // Called directly rather than through Ui.Run, since this code is already on the UI
                // thread.
                Restart();
                GoToExam();
                Assert.Equal("ActivationExam", Current);
                View("ActivationExam").Controls.Find("tbCode", true).Single().Text = Code;
                Ui.Press(View("ActivationExam"), "btnStart");

                Assert.Equal("Examination", Current);
                Assert.Equal(begun, Record.DateTimeBeginExam);
                // After resuming, the first click shows task 1 again, and its saved answer must be
                // back in the box.
                next.PerformClick();
                Assert.Equal("42", Exam.Controls.Find("textBox_Answer", true).Single().Text);
            });
        }

        [Fact]
        public void FormNumberFindsItsVariantAndRegistersTheCandidate()
        {
            Ui.Run(() =>
            {
                GoToExam();
                Register(Form);

                Assert.Equal("EvvetiaInstructions", Current);
                Assert.Equal(EvvetiaInfoStatusEnum.Registrated, Record.Status);
                // The candidate number and variant code come from the KIM written for Form in the
                // constructor.
                Assert.Equal("0101000001", Record.EvvetiaNumber);
                Assert.Equal(101, Record.VariantCode);
            });
        }

        [Fact]
        public void InstructionsTheOperatorsCheckAndActivationStartTheExam()
        {
            Ui.Run(() =>
            {
                GoToExam();
                Register(Form);
                Assert.Equal("Страница 1 из 1", View("EvvetiaInstructions").Controls.Find("pdfViewer", true).Single().Text);
                Ui.Press(View("EvvetiaInstructions"), "btnNext");
                // Leaving the instructions sets WaitAnswer and opens the operator's check. Going
                // back from there and registering the same form again skips the instructions and
                // returns straight to the check.
                Assert.Equal(EvvetiaInfoStatusEnum.WaitAnswer, Record.Status);
                Ui.Press(View("VerifideSelectedEvvetia"), "btnPrev");
                Assert.Equal("RegistrationNumber", Current);
                Register(Form);
                Assert.Equal("VerifideSelectedEvvetia", Current);
                ((CheckBox)View("VerifideSelectedEvvetia").Controls.Find("chkVerified", true).Single()).Checked = true;
                Ui.Press(View("VerifideSelectedEvvetia"), "btnNext");
                Assert.Equal(EvvetiaInfoStatusEnum.CheckedVerifide, Record.Status);
                View("ActivationExam").Controls.Find("tbCode", true).Single().Text = Code;
                Ui.Press(View("ActivationExam"), "btnStart");

                Assert.Equal("Examination", Current);
                Assert.Equal(EvvetiaInfoStatusEnum.ExamStarted, Record.Status);
                // Only the date is compared, since the begin time is stamped from the clock when
                // the exam starts.
                Assert.Equal(DateTime.Today, Record.DateTimeBeginExam.Date);
            });
        }

        [Fact]
        public void AnswersAreSavedAsCommittedAndRestoredAfterARestartAndTheAttachmentIsSaved()
        {
            Ui.Run(() =>
            {
                StartExam();
                var next = (Button)Exam.Controls.Find("buttonToRight", true).Single().Controls[0];
                next.PerformClick();
                Exam.Controls.Find("textBox_Answer", true).Single().Text = "42";
                Ui.Click(Exam, "button_SaveAnswer");
                // The file is expected in a per-candidate folder inside the exam's working folder,
                // named for the candidate number and task 1.
                var attachment = Path.Combine(_exam.GetExamWorkingDirectory(), "KEGE_EVVETIA_0101000001", "EVVETIA_0101000001_1.txt");
                // Clicking the first attachment writes the file; Ui.Until at 687 waits for it
                // rather than assuming the write is already done.
                Ui.Click(Exam.Controls.Find("panel_Attaches", true).Single().Controls[0]);
                next.PerformClick();
                var table = (DataGridView)Exam.Controls.Find("dataGrid_MatrixAnswer", true).Single();
                table[0, 0].Value = "7";
                table[1, 2].Value = "8";
                Ui.Press(Exam, "button_SaveMatrixAnswer");
                Ui.Until(() => File.Exists(attachment));

                Assert.Equal("1 2 3\n", File.ReadAllText(attachment));
                Assert.Equal("42", Store.Get<AnswersDump>(x => x.BrNumber == Form && x.QuestionNumber == 1).GetAnswer()[0, 0]);
                // After a restart the variant is found again, as the token check does, with the answers.
                var container = AutofacBuilder.Get<IEvvetiaDataService>().Container;
                // Loads the variant again for Form, the placement's region 77, subject 25 and the
                // exam date, so its tasks carry the stored answers as they would after a restart.
                container.FindVariant(Form, 77, 25, ClientSession.ExamDate, 2, true);
                var answers = container.SelectedVariant.Tasks().Select(t => t.AnswerGet()).ToArray();
                Assert.Equal("42", answers[0][0, 0]);
                Assert.Equal(new[] { "7", "8" }, new[] { answers[1][0, 0], answers[1][1, 2] });
            });
        }

        [Fact]
        public void CountdownSavesTheRemainingTimeEachMinuteAndAtZeroEndsTheExam()
        {
            // Stored with two minutes left before the exam starts, so two ticks bring it to zero.
            Store.Save(new RemainingMinutesDump(_exam.ExamGlobalId, Form, 2));
            Ui.Run(() =>
            {
                StartExam();
                // Invoking the protected OnTick raises the timer's Tick event while the timer
                // itself stays stopped, so each call acts as one tick.
                void Tick() => typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Clock, new object[] { EventArgs.Empty });

                Tick();
                // Each tick takes one minute off and saves the remainder, so 2 becomes 1 and the
                // exam goes on.
                Assert.Equal(1, Store.Get<RemainingMinutesDump>(x => x.BrNumber == Form).RemainingMinutes);
                Assert.Equal("Examination", Current);
                Tick();

                Assert.Equal(0, Store.Get<RemainingMinutesDump>(x => x.BrNumber == Form).RemainingMinutes);
                Assert.Equal("AgreeAnswers", Current);
                // At zero the exam ends by itself with status Saved and FinishType 3. The
                // early-finish test expects ExamStartProtocolReady and FinishType 2 instead.
                Assert.Equal(EvvetiaInfoStatusEnum.Saved, Record.Status);
                Assert.Equal(DateTime.Today, Record.DateTimeCompleteExam.Date);
                Assert.Equal(3, Events.GetAuditoriumInfo().FinishType);
            });
        }

        [Fact]
        public void EarlyFinishListsTheAnswersAndTheTimeLeftAndGoesBackOrEndsTheExam()
        {
            Ui.Run(() =>
            {
                StartExam();
                var next = (Button)Exam.Controls.Find("buttonToRight", true).Single().Controls[0];
                next.PerformClick();
                next.PerformClick();
                // Task 2's table: row 1 holds 5 and 6, row 2 holds 7 (the grid's indexer takes the column first).
                var table = (DataGridView)Exam.Controls.Find("dataGrid_MatrixAnswer", true).Single();
                table[0, 0].Value = "5";
                table[1, 0].Value = "6";
                table[0, 1].Value = "7";
                Ui.Press(Exam, "button_SaveMatrixAnswer");
                Ui.Click(Exam, "button_PretermExit", true);
                var view = View("EarlyFinish");
                Assert.Equal("Оставшееся время: 3:55", view.Controls.Find("lblRemainingTime", true).Single().Text);
                var answers = view.Controls.Find("answerTable", true).Single().Controls.OfType<DataGridView>().Single();
                // One row per task answered. Row 1, task 2, joins the table's rows with "; " and
                // the cells within a row with spaces, so 5 and 6 in row 1 and 7 in row 2 give "5
                // 6; 7".
                Assert.Equal(2, answers.Rows.Count);
                Assert.Equal("5 6; 7", answers["Answer", 1].Value);
                // Going back returns to the exam screen; the test then leaves again and ends the
                // exam with btnFinish.
                Ui.Press(view, "btnPrev");
                Assert.Equal("Examination", Current);
                Ui.Click(Exam, "button_PretermExit", true);
                Ui.Press(view, "btnFinish");

                Assert.Equal("AgreeAnswers", Current);
                Assert.Equal(EvvetiaInfoStatusEnum.ExamStartProtocolReady, Record.Status);
                Assert.Equal(DateTime.Today, Record.DateTimeCompleteExam.Date);
                Assert.Equal(2, Events.GetAuditoriumInfo().FinishType);
            });
        }

        [Fact]
        public void AgreementIsRecordedWhenTheCandidateAcceptsTheAnswersAndTheirChecksum()
        {
            Ui.Run(() =>
            {
                FinishExam();
                var view = View("AgreeAnswers");
                Assert.Equal("Контрольная сумма: " + Record.CheckSum, view.Controls.Find("label_HashValue", true).Single().Text);
                // Pressing btNext before btAgree must keep the candidate on the agreement screen.
                Ui.Press(view, "btNext");
                Assert.Equal("AgreeAnswers", Current);
                Ui.Press(view, "btAgree");
                Ui.Press(view, "btNext");

                Assert.Equal("AnswersProtocol", Current);
                Assert.Equal(EvvetiaInfoStatusEnum.AnswerSaved, Record.Status);
                Assert.Equal(DateTime.Today, Record.AgreeResult?.Date);
            });
        }

        [Fact]
        public void WithoutTheCandidatesAgreementTheTechniciansPasswordEndsTheReview()
        {
            Ui.Run(() =>
            {
                FinishExam();
                var shown = Ui.Answering(DialogResult.OK, () => Ui.Click(View("AgreeAnswers"), "linkLabel1"), Password);

                Assert.Equal(2, shown.Count);
                Assert.Equal("AnswersProtocol", Current);
                Assert.Equal(EvvetiaInfoStatusEnum.AnswerSaved, Record.Status);
                Assert.Null(Record.AgreeResult);
            });
        }

        [Fact]
        public void AnswersProtocolIsBuiltShownAndKeptWithTheRecord()
        {
            Ui.Run(() =>
            {
                AgreeToAnswers();

                // PdfProtocol holds the protocol's PDF bytes; iTextSharp's PdfReader must find
                // exactly one page in them.
                Assert.Equal(1, new PdfReader(Record.PdfProtocol).NumberOfPages);
                Assert.Equal("Страница 1 из 1", View("AnswersProtocol").Controls.Find("customPdfViewer1", true).Single().Text);
                Ui.Press(View("AnswersProtocol"), "btnReturn");
                Assert.Equal("HashStoreForm", Current);
                // Leaving the protocol sets the status to End and opens HashStoreForm.
                Assert.Equal(EvvetiaInfoStatusEnum.End, Record.Status);
            });
        }

        [Fact]
        public void ExamOverScreenRefusesAWrongPasswordAndGoesOnWithTheTechnicians()
        {
            Ui.Run(() =>
            {
                AgreeToAnswers();
                Ui.Press(View("AnswersProtocol"), "btnReturn");
                var view = View("HashStoreForm");
                view.Controls.Find("tbPassword", true).Single().Text = "54321";
                // A wrong password shows a single error message and keeps the step where it is.
                Assert.Equal(new[] { "Введен неверный пароль!" }, Ui.Answering(DialogResult.OK, () => Ui.Press(view, "btnNext")));
                Assert.Equal("HashStoreForm", Current);
                view.Controls.Find("tbPassword", true).Single().Text = Password;
                Ui.Press(view, "btnNext");

                Assert.Equal("SaveResults", Current);
            });
        }

        [Fact]
        public void ClosingTheProgramDuringTheExamAsksForThePassword()
        {
            Ui.Run(() =>
            {
                StartExam();
                // Ui.Answering returns the text of each dialog it answered, in order. Here the
                // wrong password gives the prompt and then the error, and the exam screen stays
                // open.
                var refused = Ui.Answering(DialogResult.Cancel, () => Ui.Press(Exam, "button_Close"), "54321");
                Assert.Equal(new[] { "Авторизация", "Введен неверный пароль!" }, refused);
                // The right one closes the main window, which asks once more; the test keeps it open.
                var accepted = Ui.Answering(DialogResult.Cancel, () => Ui.Press(Exam, "button_Close"), Password);

                Assert.Equal(new[] { "Авторизация", "Завершение работы" }, accepted);
                Assert.Equal("Examination", Current);
            });
        }
    }
}
