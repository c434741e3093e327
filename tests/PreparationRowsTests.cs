/*
 * Drives the technical-preparation step of the running program, one row at a time. Each test first
 * stores the station and wizard state through Events, then inside Ui.InProgram presses named
 * buttons, answers the dialogs the program opens and reads status labels, and finally checks what
 * Events stored. Prepare places the station, creates its working folder with the exam's dated
 * subfolder and saves CheckRequirementsPresenter as the current step, the step the program is
 * expected to open on. Current reads the wizard's step anew at each use, so tests follow
 * navigation by reading it again after each press. Private view members are reached by reflection
 * where no control exposes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.KEGE.Client.Wizard.MVP.Views;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>
    /// Rows of the technical preparation in the program's main window: the technical (demo) KIM, the
    /// software registration and the station passport, each through the steps it opens.
    /// </summary>
    public class PreparationRowsTests
    {
        public PreparationRowsTests()
        {
            // xUnit makes a new instance for every test, so the session is started before each
            // test.
            ClientSession.Start();
        }

        /// <summary>
        /// Read anew on every access, so a step asserted after a press is the one shown at that
        /// moment.
        /// </summary>
        private static IWizardStep Current => WizardStepsBuilder.Instance.CurrentStep;

        private static T Find<T>(IWizardStep step, string name) where T : Control
        {
            // Searches the step's whole control tree by name; Single fails when the name is
            // missing or appears twice.
            return (T)((Control)step.WizardControl).Controls.Find(name, true).Single();
        }

        private static string Folder(string name)
        {
            // Each call makes a new folder under the session home, named by a GUID without dashes,
            // so tests never share files.
            return Directory.CreateDirectory(Path.Combine(ClientSession.Home, name, Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>The station placed, its working folder chosen, and the program at the technical preparation.</summary>
        private static ExamInfo Prepare()
        {
            var exam = ClientSession.PlaceStation();
            exam.WorkingDir = Folder("work");
            // The dated subfolder is named in the yyyy.MM.dd form of the exam date.
            Directory.CreateDirectory(Path.Combine(exam.WorkingDir, $"{exam.ExamDateDate:yyyy.MM.dd}"));
            Events.SaveAuditoriumInfo(exam);
            // The step is stored by the presenter's full type name, which selects where the
            // program opens.
            Events.SaveCurrentWizardStep(typeof(CheckRequirementsPresenter).FullName);
            return exam;
        }

        [Fact]
        public void DemoKimIsShownAndDoneMarksItsRow()
        {
            Prepare();

            Ui.InProgram(main =>
            {
                // This button opens the demo preparation step, whose bt_Next stays hidden until
                // the demo has been viewed.
                Ui.Press((Control)Current.WizardControl, "btn_showEvvetia");
                var prepare = Assert.IsType<DemoEvvetiaPreparePresenter>(Current);
                Assert.False(Find<Control>(prepare, "bt_Next").Visible);

                // btnRetry moves on to the step that shows the demo variant.
                Ui.Press(prepare.CurrentView, "btnRetry");
                var show = Assert.IsType<DemoEvvetiaShowPresenter>(Current);
                // The embedded variant 999 is read behind a waiting window, which goes once it is shown.
                bool Shown() => Find<Label>(show, "label_EvvetiaNumber").Text.Contains("0987654345")
                                && !Application.OpenForms.OfType<WaitingForm>().Any(f => f.Visible);
                Ui.Until(Shown);
                // Asserted again so the test fails at this point if Until returned while the
                // condition still did not hold.
                Assert.True(Shown());
                // The demo variant has three tasks, none answered yet.
                Assert.Equal("0 / 3", Find<Label>(show, "label_AnswerCounter").Text);

                // "Завершить просмотр" after the pages, then "Выполнено".
                Ui.Click(show.CurrentView, "button_PretermExit", true);
                // Finishing the view returns to the very same preparation presenter, on which
                // bt_Next can now be pressed.
                Assert.Same(prepare, Current);
                Ui.Press(prepare.CurrentView, "bt_Next");

                Assert.IsType<CheckRequirementsPresenter>(Current);
                Assert.Equal("Выполнено", Find<Label>(Current, "lbl_EvvetiaShowStatus").Text);
            });
            // Read after InProgram returns, to check the row was stored as done and not only
            // shown.
            Assert.True(Events.GetAuditoriumInfo().TestEvvetiaShow);
        }

        [Fact]
        public void SoftwareListFromAFileIsRegisteredAndItsRowIsDone()
        {
            var exam = Prepare();
            // The list file is written into a new folder and holds two entries, each a name
            // followed by a version.
            var file = StationInputs.SoftwareList(Folder("list"), "Python 3.12", "PascalABC.NET 3.9");

            Ui.InProgram(main =>
            {
                Ui.Press((Control)Current.WizardControl, "btnRegApps");
                var regApps = Assert.IsType<RegAppsPresenter>(Current);
                // The file chosen in the view's open-file dialog.
                var download = typeof(RegAppsView).GetField("DownloadeRegisteredSowftware", BindingFlags.Instance | BindingFlags.NonPublic);
                ((Action<string>)download.GetValue(regApps.CurrentView))(file);
                // One grid row for each listed entry.
                Assert.Equal(2, Find<DataGridView>(regApps, "gridSoftware").Rows.Count);
                Ui.Press(regApps.CurrentView, "btnRegister");

                Assert.IsType<CheckRequirementsPresenter>(Current);
                Assert.Equal("Регистрация стандартного ПО выполнена", Find<Label>(Current, "lblRegAppsState").Text);
            });
            // Stored names keep only the part before the version, so an entry given as a name plus
            // "3.12" is stored under its name alone. Sorting makes the check independent of the
            // storage order.
            Assert.Equal(new[] { "PascalABC.NET", "Python" }, Events.GetRegisteredSoftware(exam.Key).Select(s => s.Name).OrderBy(n => n));
            Assert.True(Events.GetAuditoriumInfo().SoftwareRegisterd);
        }

        [Fact]
        public void SoftwareIsAddedFromTheCatalogAndTheVersionItRequiresIsAsked()
        {
            var exam = Prepare();
            // Counts the saves made in the add dialog, so the first can leave the version out.
            var tries = 0;

            Ui.InProgram(main =>
            {
                Ui.Press((Control)Current.WizardControl, "btnRegApps");
                var regApps = Assert.IsType<RegAppsPresenter>(Current);
                // The window callback gets the add dialog on each round until it returns true.
                // shown collects the texts of the message boxes answered on the way, which must be
                // just the request for a version.
                var shown = Ui.Answering(DialogResult.OK, () => Ui.Press(regApps.CurrentView, "btnAdd"), window: dialog =>
                {
                    var name = dialog.Controls.OfType<ComboBox>().First();
                    // Checks that the catalog list is filled before an entry is picked from it.
                    Assert.Contains("LibreOffice Calc", name.Items.Cast<string>());
                    name.Text = "Python (IDLE)";
                    // Saved first without the version this entry requires, then with it.
                    dialog.Controls.OfType<TextBox>().Single().Text = tries++ == 0 ? "" : "3.12";
                    Ui.Press(dialog, "Сохранить");
                    // tries is 1 after the save with no version and 2 after the save with "3.12",
                    // so true comes only once the complete entry has been saved.
                    return tries == 2;
                });
                Assert.Equal(new[] { "Укажите версию программного обеспечения" }, shown);
                var row = Find<DataGridView>(regApps, "gridSoftware").Rows.Cast<DataGridViewRow>().Single();
                // The single grid row holds the name in its first cell and the version in its
                // second.
                Assert.Equal(new object[] { "Python (IDLE)", "3.12" }, new[] { row.Cells[0].Value, row.Cells[1].Value });
            });
            Assert.Equal("Python (IDLE)", Events.GetRegisteredSoftware(exam.Key).Single().Name);
        }

        /// <summary>
        /// Fills each passport as the technician does, the station fit or not as verdict tells, and saves
        /// it to the one drive offered; the other boxes get OK.
        /// </summary>
        private static Func<string, DialogResult> FillPassport(string verdict)
        {
            // Remembers the passport forms already queued for filling, so each is filled once even
            // though the callback may see it again.
            var filled = new HashSet<Form>();
            return text =>
            {
                var passport = Application.OpenForms.OfType<PassportStation>().SingleOrDefault();
                // Any box other than the open passport itself is answered with OK.
                if (passport == null || text != passport.Text)
                    return DialogResult.OK;
                if (filled.Add(passport))
                {
                    // The choices are made later on the passport's own message loop through
                    // BeginInvoke, after this callback has returned.
                    passport.BeginInvoke((Action)(() =>
                    {
                        // Three fixed answers plus verdict, which names the radio button for a fit
                        // or an unfit station.
                        foreach (var answer in new[] { "radioTechNo", "radioButton1", "rdSoftOK", verdict })
                            ((RadioButton)passport.Controls.Find(answer, true).Single()).Checked = true;
                        Ui.Press(passport, "btnClose");
                    }));
                }
                // None leaves the passport open, so the queued fill and its btnClose press finish
                // it.
                return DialogResult.None;
            };
        }

        /// <summary>The main window's "Далее >".</summary>
        private static void Next(Form main)
        {
            // ButtonsControl's first child holds the wizard buttons; the one captioned "Далее >"
            // is picked by its text.
            main.Controls.OfType<ButtonsControl>().Single().Controls[0].Controls.OfType<Button>().Single(b => b.Text == "Далее >").PerformClick();
        }

        [Fact]
        public void PassportIsWrittenToTheDriveAndLetsTheStepGoOn()
        {
            // The other rows done, as the preparation's rows store them.
            var exam = Prepare();
            var cd = Path.Combine(ClientSession.Home, "cd");
            exam.EvvetiaSourcePath = cd;
            // The other rows are marked done, so only the passport decides whether Next is
            // allowed.
            exam.SystemDateSuccess = exam.TestEvvetiaShow = exam.SoftwareRegisterd = true;
            Events.SaveAuditoriumInfo(exam);
            Events.RegisterSoftware(new RegisteredSoftware { ExamInfoId = exam.Key, Name = "Python", Version = "3.12" });
            // On the UI thread, as in the program: the wizard's steps show the change.
            Ui.Run(() => AutofacBuilder.Get<ICertificatePackageService>().SaveCertificatePackage(StationInputs.CertificatePackage(Folder("rcoi"), 77, DateTime.Now.AddYears(1)), 77));
            // The cd folder is emptied so the KIM written next is the only one on it.
            if (Directory.Exists(cd))
                Directory.Delete(cd, true);
            StationInputs.Kim(cd, ClientSession.ExamDate, 77, 25, 101, new[] { StationInputs.RegistrationNumber("401932807047") }, Guid.NewGuid().ToByteArray());
            Events.CspContainerSelected = new SelectedCspContainer { RegNumber = "77-0001", SerialNumber = "01", Thumbprint = "AB" };
            Events.SetCspChecked(true);
            // The usb folder is the drive the passport is saved to; its files are checked at the
            // end.
            var drive = Path.Combine(ClientSession.Home, "usb");
            Directory.CreateDirectory(drive);

            Ui.InProgram(main =>
            {
                // The KIMs are read from cd, validated and saved as the exam's package; the
                // passport button is then waited for until it is enabled.
                var kims = AutofacBuilder.Get<ICdRomUtils>().ReadEvvetia(out _, true, out _);
                AutofacBuilder.Get<IEvvetiaValidatorService>().Validate(ref kims, true, false, true);
                PackageManager.SavePackage(exam, kims);
                var passport = Find<Button>(Current, "cmdPassport");
                Ui.Until(() => passport.Enabled);

                // «Технические требования» shows this computer's characteristics; the passport is then cancelled.
                var characteristics = new List<string>();
                // The passport comes first: its linkLabel1 opens TechComputerInfo, whose texts are
                // collected before it closes with OK, and then the passport itself closes with
                // Cancel.
                Ui.Answering(DialogResult.OK, () => passport.PerformClick(), window: f =>
                {
                    if (f is TechComputerInfo)
                        characteristics.AddRange(Ui.Texts(f));
                    else
                    {
                        Ui.Click(f, "linkLabel1");
                        Ui.Until(() => characteristics.Count > 0);
                    }
                    f.DialogResult = f is TechComputerInfo ? DialogResult.OK : DialogResult.Cancel;
                    return true;
                });
                // Ten texts, none blank, the last giving free space in MB.
                Assert.Equal(10, characteristics.Count);
                Assert.DoesNotContain(characteristics, string.IsNullOrWhiteSpace);
                Assert.Matches(@"^Свободно: \d+ MB$", characteristics.Last());

                // The station found unfit ("Нет"): the row is not done and Next is refused.
                Ui.Answering(FillPassport("rbNo"), () => passport.PerformClick());
                // An unfit verdict leaves the row not done, so Next gets a refusal box and the
                // step stays put.
                Assert.Equal("Не выполнено", Find<Label>(Current, "lb_Passport").Text);
                Assert.StartsWith("Не все обязательные действия", Ui.Answering(DialogResult.OK, () => Next(main)).Single());
                Assert.IsType<CheckRequirementsPresenter>(Current);

                // Filled again, fit: written over the first, the row done and Next goes on to the key.
                var shown = Ui.Answering(FillPassport("rdOK"), () => passport.PerformClick());
                Assert.Contains("Акт для передачи на федеральный портал успешно сохранен.", shown);
                Assert.Equal("Выполнено", Find<Label>(Current, "lb_Passport").Text);
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Next(main)));
                Assert.IsType<KeyUploadPresenter>(Current);
            });
            Assert.Equal(AnswerState.Ok, Events.GetAuditoriumInfo().StatePassport);
            // The files go under PPE_Export_EGE in the usb folder, in the folder Events names.
            // Exactly one non-empty PASSPORT pdf and one ACT file show that the second save did
            // not add another.
            var written = Path.Combine(drive, "PPE_Export_EGE", Events.GetNameFolder());
            Assert.NotEqual(0, new FileInfo(Directory.GetFiles(written, "PASSPORT_KEGE_*.pdf").Single()).Length);
            Assert.Single(Directory.GetFiles(written, "ACT_KEGE_*"));
        }
    }
}
