using System;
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
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.KEGE.Client.Wizard.MVP.Views;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>
    /// Rows of the technical preparation: the technical (demo) KIM, the software registration and the
    /// station passport, each from the preparation's screen through the steps it opens.
    /// </summary>
    public class PreparationRowsTests
    {
        public PreparationRowsTests()
        {
            ClientSession.Start();
        }

        private static CheckRequirementsPresenter Preparation => AutofacBuilder.Get<CheckRequirementsPresenter>();

        private static string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(ClientSession.Home, name, Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>The working folder chosen, with the exam's dated folder in it.</summary>
        private static void ChooseWorkingFolder(ExamInfo exam)
        {
            exam.WorkingDir = Folder("work");
            Directory.CreateDirectory(Path.Combine(exam.WorkingDir, $"{exam.ExamDateDate:yyyy.MM.dd}"));
            Events.SaveAuditoriumInfo(exam);
        }

        [Fact]
        public void DemoKimIsShownAndDoneMarksItsRow()
        {
            ChooseWorkingFolder(ClientSession.PlaceStation());

            Ui.Run(() =>
            {
                Ui.Show(Preparation);
                Ui.Press(Preparation.CurrentView, "btn_showEvvetia");
                var prepare = Assert.IsType<DemoEvvetiaPreparePresenter>(Ui.Current);
                Assert.False(Ui.Find<Control>(prepare.CurrentView, "bt_Next").Visible);

                Ui.Press(prepare.CurrentView, "btnRetry");
                var show = Assert.IsType<DemoEvvetiaShowPresenter>(Ui.Current);
                // The embedded variant 999 is read behind a waiting window, which goes once it is shown.
                Ui.WaitFor(() => Ui.Find<Label>(show.CurrentView, "label_EvvetiaNumber").Text.Contains("0987654345")
                                 && !Application.OpenForms.OfType<WaitingForm>().Any(f => f.Visible));
                Assert.Equal("0 / 3", Ui.Find<Label>(show.CurrentView, "label_AnswerCounter").Text);

                // "Завершить просмотр" (a MouseClick handler) after the pages.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ui.Find<Control>(show.CurrentView, "button_PretermExit"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                Assert.Same(prepare, Ui.Current);
                Ui.Press(prepare.CurrentView, "bt_Next");

                Assert.Same(Preparation, Ui.Current);
                Assert.Equal("Выполнено", Ui.Find<Label>(Preparation.CurrentView, "lbl_EvvetiaShowStatus").Text);
            });
            Assert.True(Events.GetAuditoriumInfo().TestEvvetiaShow);
        }

        [Fact]
        public void SoftwareListFromAFileIsRegisteredAndItsRowIsDone()
        {
            var exam = ClientSession.PlaceStation();
            var file = StationInputs.SoftwareList(Folder("list"), "Python 3.12", "PascalABC.NET 3.9");

            Ui.Run(() =>
            {
                Ui.Show(Preparation);
                Ui.Press(Preparation.CurrentView, "btnRegApps");
                var regApps = Assert.IsType<RegAppsPresenter>(Ui.Current);
                // The file chosen in the view's open-file dialog.
                var download = typeof(RegAppsView).GetField("DownloadeRegisteredSowftware", BindingFlags.Instance | BindingFlags.NonPublic);
                ((Action<string>)download.GetValue(regApps.CurrentView))(file);
                Assert.Equal(2, Ui.Find<DataGridView>(regApps.CurrentView, "gridSoftware").Rows.Count);
                Ui.Press(regApps.CurrentView, "btnRegister");

                Assert.Same(Preparation, Ui.Current);
                Assert.Equal("Регистрация стандартного ПО выполнена", Ui.Find<Label>(Preparation.CurrentView, "lblRegAppsState").Text);
            });
            Assert.Equal(new[] { "PascalABC.NET", "Python" }, Events.GetRegisteredSoftware(exam.Key).Select(s => s.Name).OrderBy(n => n));
            Assert.True(Events.GetAuditoriumInfo().SoftwareRegisterd);
        }

        /// <summary>
        /// Fills the passport as the technician does, the station fit or not as verdict tells, and saves it
        /// to the one drive offered.
        /// </summary>
        private static Func<Form, DialogResult?> FillPassport(string verdict)
        {
            return box =>
            {
                if (box is PassportStation)
                {
                    box.BeginInvoke((Action)(() =>
                    {
                        foreach (var answer in new[] { "radioTechNo", "radioButton1", "rdSoftOK", verdict })
                            Ui.Find<RadioButton>(box, answer).Checked = true;
                        Ui.Press(box, "btnClose");
                    }));
                    return null;
                }
                return box is WaitPassportForm ? (DialogResult?)null : DialogResult.OK;
            };
        }

        [Fact]
        public void PassportIsWrittenToTheDriveAndLetsTheStepGoOn()
        {
            // The other rows done, as the preparation's rows store them.
            var exam = ClientSession.PlaceStation();
            var cd = Path.Combine(ClientSession.Home, "cd");
            exam.EvvetiaSourcePath = cd;
            exam.SystemDateSuccess = exam.TestEvvetiaShow = exam.SoftwareRegisterd = true;
            ChooseWorkingFolder(exam);
            Events.RegisterSoftware(new RegisteredSoftware { ExamInfoId = exam.Key, Name = "Python", Version = "3.12" });
            AutofacBuilder.Get<ICertificatePackageService>().SaveCertificatePackage(StationInputs.CertificatePackage(Folder("rcoi"), 77, DateTime.Now.AddYears(1)), 77);
            if (Directory.Exists(cd))
                Directory.Delete(cd, true);
            StationInputs.Kim(cd, ClientSession.ExamDate, 77, 25, 101, new[] { StationInputs.RegistrationNumber("401932807047") }, Guid.NewGuid().ToByteArray());
            var kims = AutofacBuilder.Get<ICdRomUtils>().ReadEvvetia(out _, true, out _);
            AutofacBuilder.Get<IEvvetiaValidatorService>().Validate(ref kims, true, false, true);
            PackageManager.SavePackage(exam, kims);
            Events.CspContainerSelected = new SelectedCspContainer { RegNumber = "77-0001", SerialNumber = "01", Thumbprint = "AB" };
            Events.SetCspChecked(true);
            var drive = Path.Combine(ClientSession.Home, "usb");
            Directory.CreateDirectory(drive);

            Ui.Run(() =>
            {
                Ui.Show(Preparation);
                var view = Preparation.CurrentView;
                Ui.WaitFor(() => Ui.Find<Button>(view, "cmdPassport").Enabled);

                // The station found unfit ("Нет"): the row is not done and Next is refused.
                Ui.Answering(FillPassport("rbNo"), () => Ui.Press(view, "cmdPassport"));
                Assert.Equal("Не выполнено", Ui.Find<Label>(view, "lb_Passport").Text);
                Assert.StartsWith("Не все обязательные действия", Ui.Answering(DialogResult.OK, () => Assert.False(Preparation.TryToNext())).Single());

                // Filled again, fit: written over the first, the row done and Next allowed.
                var shown = Ui.Answering(FillPassport("rdOK"), () => Ui.Press(view, "cmdPassport"));
                Assert.Contains("Акт для передачи на федеральный портал успешно сохранен.", shown);
                Assert.Equal("Выполнено", Ui.Find<Label>(view, "lb_Passport").Text);
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Assert.True(Preparation.TryToNext())));
            });
            Assert.Equal(AnswerState.Ok, Events.GetAuditoriumInfo().StatePassport);
            var written = Path.Combine(drive, "PPE_Export_EGE", Events.GetNameFolder());
            Assert.NotEqual(0, new FileInfo(Directory.GetFiles(written, "PASSPORT_KEGE_*.pdf").Single()).Length);
            Assert.Single(Directory.GetFiles(written, "ACT_KEGE_*"));
        }
    }
}
