/*
 * Covers the preparation wizard's workstation, technical-preparation and access-key steps in the
 * running program. The constructor empties the cd and usb folders; each test then stores the
 * station and the step to open with At, writes its inputs through StationInputs, and inside
 * Ui.InProgram presses named controls, answers the dialogs and file choosers the program opens,
 * and waits on status labels. Once InProgram returns it checks what was kept: ExamInfo in the
 * datasource, the configurator, files on disk or the key status. Shared constants fix the region,
 * station, room and subject that every generated input is made for, so inputs differ only where a
 * test changes one on purpose.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Controls;
using Evvetia.Common.StationLogic;
using Evvetia.Common.WMI;
using Evvetia.Crypto.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>
    /// The station's preparation in the program's main window: the workstation, the technical preparation's
    /// rows and the access key, each opened at its stored step as the program starts.
    /// </summary>
    public class PreparationTests
    {
        /// <summary>
        /// Codes every KIM, certificate package and key file is made for, and that the stored
        /// station codes are compared with.
        /// </summary>
        private const int Region = 77, Station = 12, Room = 12, Subject = 25;
        private static readonly DateTime Date = ClientSession.ExamDate;
        /// <summary>
        /// One registration number, written into each KIM.
        /// </summary>
        private static readonly string[] Forms = { StationInputs.RegistrationNumber("401932807047") };
        /// <summary>
        /// A random key made once for the class and used by all KIM and key files, so that they
        /// match one another.
        /// </summary>
        private static readonly byte[] KimKey = Guid.NewGuid().ToByteArray();

        /// <summary>The CD drive and the removable drive: the folders the tests' settings name.</summary>
        private static readonly string Cd = Path.Combine(ClientSession.Home, "cd"), Usb = Path.Combine(ClientSession.Home, "usb");

        private static IVoiceDatasourceService Datasource => AutofacBuilder.Get<IVoiceDatasourceService>();

        private static Control View => (Control)WizardStepsBuilder.Instance.CurrentStep.WizardControl;

        /// <summary>
        /// Starts the session and deletes both drive folders, so every test begins with empty
        /// drives that only its own inputs fill.
        /// </summary>
        public PreparationTests()
        {
            ClientSession.Start();
            foreach (var drive in new[] { Cd, Usb }.Where(Directory.Exists))
                Directory.Delete(drive, true);
        }

        /// <summary>
        /// A fresh folder under the session home, named by a GUID, for the files one test writes.
        /// </summary>
        private static string Folder() => Directory.CreateDirectory(Path.Combine(ClientSession.Home, Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Reads the text of a named label in the step now shown.
        /// </summary>
        private static string Text(string label) => ((Label)View.Controls.Find(label, true).Single()).Text;

        /// <summary>The station placed and the program at the step.</summary>
        private static ExamInfo At<TStep>(SourceType source = SourceType.Cd)
        {
            // The station is placed with the given KIM source: CD by default, Flash or Internet
            // where a test needs it.
            var exam = ClientSession.PlaceStation(source);
            Events.SaveCurrentWizardStep(typeof(TStep).FullName);
            return exam;
        }

        /// <summary>Takes CdForm's result once it shows it, then closes the form with "Закрыть".</summary>
        private static Func<Form, bool> CdResult(Action<string> take)
        {
            return form =>
            {
                var result = form.Controls.Find("lbError", true).Single();
                // While the result is hidden the callback returns false, so it is called again
                // later.
                if (!result.Visible)
                    return false;
                take(result.Text);
                Ui.Press(form, "cmdOK");
                // Mono ignores a press while the window is not yet enabled; it is made again on the next tick.
                return form.DialogResult != DialogResult.None;
            };
        }

        [Fact]
        public void WorkstationIsCheckedThenSavedToTheStoreAndJournalWithItsActivationCode()
        {
            // The schedule gains an exam on 18.06.2027 that no station holds yet.
            Datasource.Save(new Exam(2, Subject, 7, new DateTime(2027, 6, 18), null));

            Ui.InProgram(main =>
            {
                // The first step, as the program opens it for a station that has none stored.
                Events.SaveAuditoriumInfo(new ExamInfo(0, 0, 0) { AuditoriumInfo = new AuditoriumInfo() }, false);
                var presenter = (AuditoriumInfoPresenter)WizardStepsBuilder.Instance.GetControl(typeof(AuditoriumInfoPresenter));
                main.ShowStep(presenter);
                presenter.OnLoad();
                // With every field empty TryToNext returns false and exactly one box appears, with
                // the invalid-fields message.
                var refused = Ui.Answering(DialogResult.OK, () => Assert.False(presenter.TryToNext()));
                Assert.StartsWith("Не все поля формы были заполнены корректно", Assert.Single(refused));

                var place = View.Controls.Find("auditoriumControl1", true).Single();
                var region = place.Controls.OfType<ComboBox>().Single();
                // The region is picked as the item starting with "77", matching Region.
                region.SelectedItem = region.Items.Cast<object>().Single(r => r.ToString().StartsWith("77"));
                place.Controls.OfType<NumericTextBox>().First().Value = Station;
                // The first numeric box takes the station code and the last the position number 3,
                // which the stored values below confirm.
                place.Controls.OfType<NumericTextBox>().Last().Value = 3;
                ((NumericTextBox)View.Controls.Find("tb_AuditoriumCode", true).Single()).Value = Room;
                ((ComboBox)View.Controls.Find("cbb_Wave", true).Single()).SelectedValue = 2;
                ((ComboBox)View.Controls.Find("cbb_Subject", true).Single()).SelectedValue = Subject;
                ((ComboBox)View.Controls.Find("cbb_ExamDate", true).Single()).SelectedValue = 7;
                // With every field set TryToNext returns true and no box appears.
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Assert.True(presenter.TryToNext())));
            });

            var exam = Datasource.Get<ExamInfo>(e => e.Key == Events.GetAuditoriumInfo().Key);
            var stored = exam.AuditoriumInfo;
            // Exam id 7 is the one chosen in cbb_ExamDate; then region 77, station 12, room 12 and
            // position 3 as entered.
            Assert.Equal(new[] { 7, Region, Station, Room, 3 }, new[] { exam.ExamGlobalId, stored.RegionCode, stored.StationCode, stored.AuditoriumCode, stored.PositionNumber });
            // 18.06 and room 12: (1806 ^ 5512) * 29 + 1258 = 138776.
            Assert.Equal("8776", exam.ActivationCode);
            // The journal entry is the saved-data message followed by the stored AuditoriumInfo's
            // text.
            Assert.Contains(Datasource.GetAll<LoggerLournal>(), j => j.Content == "Данные по аудитории сохранены\n" + stored);
        }

        [Fact]
        public void TechnicalPreparationRowsAreDoneOnTheScreen()
        {
            var exam = At<CheckRequirementsPresenter>();
            // As the workstation step computed it.
            exam.ActivationCode = "2565";
            // The single matching KIM is written to the cd folder for the drive check and the KIM
            // load.
            StationInputs.Kim(Cd, Date, Region, Subject, 101, Forms, KimKey);
            var certificates = StationInputs.CertificatePackage(Folder(), Region, DateTime.Now.AddYears(1));
            // report and work receive the activation-code picture and the working folder; cd
            // receives CdForm's result.
            string report = Folder(), work = Folder(), cd = null;

            Ui.InProgram(main =>
            {
                ((CheckBox)View.Controls.Find("_cbSystemDate", true).Single()).Checked = true;
                // Both the label and the stored SystemDateSuccess are waited for after the box is
                // ticked.
                Ui.Until(() => Text("_lblSystemDateStatus") == "Выполнено" && exam.SystemDateSuccess == true);

                // The drive is read in CdForm, closed once it shows its result.
                Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Press(View, "btn_CheckCdRom");
                    Ui.Until(() => Text("lbl_CdRomStatus") == "Выполнено");
                }, window: CdResult(t => cd = t));
                // The success message names the cd folder that was read.
                Assert.Equal($"Проверка привода CD-ROM {Cd} успешно завершена.", cd);
                Assert.Equal(Cd, exam.EvvetiaSourcePath);

                // The token's PIN dialog is confirmed.
                Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Press(View, "btn_CheckCrypto");
                    Ui.Until(() => Text("lbl_CspStatus") == "Выполнено");
                });

                // The picture goes to report, the path given to the file chooser. Its name joins
                // region, station and room codes zero-padded to four digits, the position 003, the
                // subject and the exam date.
                Ui.Answering(DialogResult.OK, () => Ui.Press(View, "bt_SaveActivationCode"), path: report);
                Assert.Equal("Выполнено", Text("lb_ActivationCodeStatus"));

                Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Press(View, "rbLoadKims");
                    Ui.Until(() => Text("lblLoadKimsStatus") == "Выполнено");
                });
                // "1 из 1": the one KIM found on the drive was loaded.
                Assert.StartsWith("Файлы КИМ загружены 1 из 1", Text("lblLoadKimsMessage"));

                // The package path goes to the chooser; in the certificate window "Загрузить
                // пакет" loads the package and "Закрыть" closes the window.
                Ui.Answering(DialogResult.OK, () => Ui.Press(View, "btnViewCert"), path: certificates, window: f =>
                {
                    Ui.Press(f, "Загрузить пакет");
                    Ui.Press(f, "Закрыть");
                    return true;
                });
                Assert.Equal("Выполнено", Text("lbl_CertPackageStatus"));

                // The working folder is chosen through the chooser as well, and the dated
                // subfolder is checked below.
                Ui.Answering(DialogResult.OK, () => Ui.Press(View, "btn_SetWorkingDir"), path: work);
                Assert.Equal("Выполнено", Text("lblWorkingDirStatus"));
            });

            var stored = Datasource.Get<ExamInfo>(e => e.Key == exam.Key);
            Assert.True(stored.SystemDateSuccess);
            Assert.True(stored.IsConfirmedCspContainer);
            Assert.NotNull(stored.SelectedCspContainer);
            Assert.True(AutofacBuilder.Get<IConfigurator>().CdRom.IsCdRomSelected);
            Assert.True(File.Exists(Path.Combine(report, "activationcode_77_0012_0012_003_25_2027-03-15.png")));
            // The stored package must pass the same check the program makes on the KIMs.
            Assert.True(PackageManager.CheckCdPack(stored.Package));
            Assert.Equal(Path.GetFileName(certificates), AutofacBuilder.Get<ICertificatePackageService>().GetCertPackage(Region).FileName);
            Assert.Equal(work, stored.WorkingDir);
            Assert.True(Directory.Exists(Path.Combine(work, "2027.03.15")));
        }

        [Fact]
        public void CdDriveWithNoFileShowsTheEmptyDiscError()
        {
            At<CheckRequirementsPresenter>();
            // The cd folder holds only an empty subfolder, so the drive has no file to read.
            Directory.CreateDirectory(Path.Combine(Cd, "empty"));
            string error = null;

            Ui.InProgram(main =>
            {
                Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Press(View, "btn_CheckCdRom");
                    Ui.Until(() => error != null);
                }, window: CdResult(t => error = t));
                Assert.NotEqual("Выполнено", Text("lbl_CdRomStatus"));
            });

            Assert.Equal($"Компакт-диск в приводе CD-ROM {Cd} пустой. Убедитесь, что компакт-диск не повреждён и содержит данные.", error);
            // A failed check leaves the CD drive unselected.
            Assert.False(AutofacBuilder.Get<IConfigurator>().CdRom.IsCdRomSelected);
        }

        [Fact]
        public void KimsOnTheUsbDriveForAnotherDateRegionOrSubjectAreRefusedWithTheirMessages()
        {
            // Flash source, so the KIMs are loaded from the usb folder.
            var exam = At<CheckRequirementsPresenter>(SourceType.Flash);
            StationInputs.Kim(Usb, Date, Region, Subject, 101, Forms, KimKey);
            // Three KIMs that each differ in one field, the next day, region 78 or subject 26,
            // paired with the error code each must be refused with.
            var refused = new[]
            {
                Tuple.Create(StationInputs.Kim(Usb, Date.AddDays(1), Region, Subject, 102, Forms, KimKey), "303"),
                Tuple.Create(StationInputs.Kim(Usb, Date, 78, Subject, 103, Forms, KimKey), "304"),
                Tuple.Create(StationInputs.Kim(Usb, Date, Region, 26, 104, Forms, KimKey), "305")
            };
            string[] rows = null;

            Ui.InProgram(main =>
            {
                Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Press(View, "rbLoadKims");
                    Ui.Until(() => rows != null);
                }, window: f =>
                {
                    // All texts of the result window are kept, one row per refused file.
                    rows = Ui.Texts(f).ToArray();
                    Ui.Press(f, "Закрыть");
                    return true;
                });
                // "1 из 4": only the matching KIM of the four on the drive was loaded.
                Assert.StartsWith("Файлы КИМ загружены 1 из 4", Text("lblLoadKimsMessage"));
            });

            foreach (var kim in refused)
                Assert.Contains($"Файл {Path.GetFileName(kim.Item1)}. Код ошибки {kim.Item2}. КИМ не соответствует экзамену.", rows);
            // Only the matching KIM is copied into the package folder, named by region, subject,
            // date and its number.
            Assert.Equal(new[] { "77_25_20270315_101.kim" }, Directory.GetFiles(exam.Package.PackageFolder).Select(Path.GetFileName));
        }

        [Fact]
        public void InternetPackageIsLoadedIntoItsFolder()
        {
            var exam = At<CheckRequirementsPresenter>(SourceType.Internet);
            var kim = StationInputs.Kim(Folder(), Date, Region, Subject, 101, Forms, KimKey);
            // The package holds the one KIM and is built for the station's date, region and
            // subject.
            var package = StationInputs.FullPackage(Folder(), Guid.NewGuid(), Date, Region, Subject, kim);

            Ui.InProgram(main =>
            {
                Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Press(View, "rbLoadFullPackage");
                    Ui.Until(() => Text("lbl_FullPackageStatus") == "Выполнено");
                }, path: package, window: f =>
                {
                    // The package is added through "Добавить файл..." and confirmed with the
                    // window's accept button.
                    Ui.Press(f, "Добавить файл...");
                    f.AcceptButton.PerformClick();
                    return true;
                });
            });

            Assert.Equal(Path.GetFileName(package), exam.FullPackage.FullPackageFileName);
            Assert.Equal(1, exam.FullPackage.PackageCount);
            // CheckFullPackage finds the package and gives its path inside FullPackageFolder,
            // under the file's own name.
            Assert.True(FullPackageManager.CheckFullPackage(exam, out var stored));
            Assert.Equal(Path.Combine(FullPackageManager.FullPackageFolder, Path.GetFileName(package)), stored);
        }

        [Fact]
        public void CertificatePackageOfAnotherRegionIsRefused()
        {
            At<CheckRequirementsPresenter>();
            // A package for region 78, not the station's 77.
            var other = StationInputs.CertificatePackage(Folder(), 78, DateTime.Now.AddYears(1));
            string[] shown = null;

            Ui.InProgram(main =>
            {
                Ui.Answering(DialogResult.OK, () => Ui.Press(View, "btnViewCert"), path: other, window: f =>
                {
                    Ui.Press(f, "Загрузить пакет");
                    shown = Ui.Texts(f).ToArray();
                    Ui.Press(f, "Закрыть");
                    return true;
                });
                // The row stays "Ожидание", as before the load.
                Assert.Equal("Ожидание", Text("lbl_CertPackageStatus"));
            });

            Assert.Contains("Выполните загрузку пакета с сертификатами РЦОИ.", shown);
            // Nothing is stored for the station's region.
            Assert.Null(AutofacBuilder.Get<ICertificatePackageService>().GetCertPackage(Region));
        }

        [Fact]
        public void AccessKeyForAnotherStationOrDateIsRefusedWithItsCodeAndOneForThisStationIsShown()
        {
            At<KeyUploadPresenter>();
            // This computer's hash, which a key must carry to be accepted.
            var hash = WmiUtility.GetUniqueHash(out _);

            // Presses btn_KeyUpload with key given to the file chooser, waits until some view text
            // starts with shown, then returns all of the view's texts.
            string[] Load(string key, string shown)
            {
                Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Press(View, "btn_KeyUpload");
                    Ui.Until(() => Ui.Texts(View).Any(t => t.StartsWith(shown)));
                }, path: key);
                return Ui.Texts(View).ToArray();
            }

            Ui.InProgram(main =>
            {
                var key = StationInputs.KeyFile(Folder(), "0123456789ABCDEF0123456789ABCDEF", Date, Region, Station, Room, Subject, KimKey);
                // A key made for another computer's hash is refused with code 106.
                Assert.Contains(Load(key, "Ключ доступа к ЭМ не загружен: " + Path.GetFileName(key)), t => t.StartsWith("Код 106."));
                key = StationInputs.KeyFile(Folder(), hash, Date.AddDays(1), Region, Station, Room, Subject, KimKey);
                // A key for this computer but the next day is refused with code 103.
                Assert.Contains(Load(key, "Ключ доступа к ЭМ не загружен: " + Path.GetFileName(key)), t => t.StartsWith("Код 103."));

                key = StationInputs.KeyFile(Folder(), hash, Date, Region, Station, Room, Subject, KimKey);
                // A key matching this computer, date and station loads, with no error code shown
                // and the step completed.
                var loaded = Load(key, "Ключ доступа к ЭМ загружен: " + Path.GetFileName(key) + ".");
                Assert.DoesNotContain(loaded, t => t.StartsWith("Код "));
                Assert.True(WizardStepsBuilder.Instance.CurrentStep.IsStepCompleted);
            });

            Assert.Equal(KeyLoadStatus.Loaded, AppConfigContainer.IsKeyToDecryptEvvetiaLoad());
        }

        [Fact]
        public void AccessKeyByPasswordIsLoaded()
        {
            At<KeyUploadPresenter>();
            // A password key file for the station, with the KIM key it carries returned in kimKey.
            var key = StationInputs.PasswordKeyFile(Folder(), Date, Region, Station, Subject, out var kimKey);

            Ui.InProgram(main =>
            {
                Ui.Answering(DialogResult.OK, () =>
                {
                    // linkLabel1 starts the password-key load, fed the key file through the
                    // chooser.
                    Ui.Click(View, "linkLabel1");
                    Ui.Until(() => Ui.Texts(View).Contains("Ключ по паролю загружен: " + Path.GetFileName(key)));
                }, path: key);
            });

            Assert.Equal(KeyLoadStatus.PasswordLoaded, AppConfigContainer.IsKeyToDecryptEvvetiaLoad());
            // The loaded password key must equal the one written into the file.
            Assert.Equal(kimKey, AppConfigContainer.GetPasswordKey());
        }
    }
}
