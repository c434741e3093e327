using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using Data.Transfer.Enities;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.WMI;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Integrations.Enums;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client;
using Evvetia.KEGE.Client.Core.Entity;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.MVP.Presenters;
using Evvetia.Serializer.Serializer;
using Evvetia.Serializer.SimpleDecrypt;
using iTextSharp.text.pdf;
using Xunit;

namespace Evvetia.Tests
{
    /// <summary>
    /// The results leave the station in the program's main window: saved to the drive (SaveResults), checked there and
    /// exported with the region's certificate package and the token (Export).
    /// </summary>
    public class ResultsTests : IDisposable
    {
        private const int Region = 77;

        /// <summary>The removable drive: the folder the tests' setting RemovableDrives names.</summary>
        private static readonly string Usb = Path.Combine(ClientSession.Home, "usb");

        private static readonly string Exported = Path.Combine(Usb, "KEGE_answers");

        private static readonly string Journals = Path.Combine(ClientSession.Home, "journals");

        private const string Saved = "Ответ участника экзамена и электронный журнал проведения экзамена станции КЕГЭ успешно сохранены.";

        public ResultsTests()
        {
            ClientSession.Start();
            foreach (var folder in new[] { Usb, Journals }.Where(Directory.Exists))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(Usb);
        }

        /// <summary>The candidates leave the store, for the other tests of the exam.</summary>
        public void Dispose()
        {
            Events.ClearEvvetiaInfo();
        }

        /// <summary>
        /// The station placed in the room with its working folder, and its candidates finished as the exam's steps leave
        /// the store: the KIM record (form number, status End, agreement) and the answers to the two tasks.
        /// </summary>
        private static ExamInfo Finished(int room, params string[] answers)
        {
            var exam = ClientSession.PlaceStation();
            exam.AuditoriumInfo.AuditoriumCode = room;
            exam.WorkingDir = Path.Combine(ClientSession.Home, "work");
            Directory.CreateDirectory(exam.GetExamWorkingDirectory());
            Events.SaveAuditoriumInfo(exam);
            Events.ClearEvvetiaInfo();
            // The station's access key, as the KeyUpload step loads it.
            var key = StationInputs.KeyFile(Path.Combine(ClientSession.Home, "keys"), WmiUtility.GetUniqueHash(out _), ClientSession.ExamDate, Region, 12, room, 25, Guid.NewGuid().ToByteArray());
            AppConfigContainer.SetKey(ServiceLocator.Current.GetInstance<IBSerializer>().Deserialize<KeyExchangeMetadata>(File.ReadAllBytes(key)), key);
            var store = AutofacBuilder.Get<IVoiceDatasourceService>();
            for (var i = 0; i < answers.Length; i++)
            {
                var form = StationInputs.RegistrationNumber($"4019328{room:000}{i:00}");
                Events.SaveEvvetiaInfo(new EvvetiaInfo { ExamGlobalId = exam.ExamGlobalId, EvvetiaNumber = $"0101{room:0000}{i:00}", RegistrationNumber = form, VariantCode = 101, Status = EvvetiaInfoStatusEnum.End, AgreeResult = DateTime.Now });
                // Without labels, as the exam screen keeps them for the tasks of StationInputs.Kim.
                store.Save(new AnswersDump(form, 60, 1, new[,] { { answers[i] } }, AnswerType.Simple, null, 2, exam.ExamGlobalId));
                store.Save(new AnswersDump(form, 90, 2, new[,] { { "1", "2", "3" }, { "4", "5", "6" } }, AnswerType.Matrix, null, 3, exam.ExamGlobalId));
            }
            return exam;
        }

        private static Control Current() => (Control)WizardStepsBuilder.Instance.CurrentStep.WizardControl;

        /// <summary>Yes to going on and to exporting, no to opening the blank (a PDF viewer), OK to the rest.</summary>
        private static DialogResult Answer(string text) =>
            text.Contains("Открыть сопроводительный бланк") ? DialogResult.No
            : text.EndsWith("?") || text == "Экспорт пакета с ответами участников" ? DialogResult.Yes : DialogResult.OK;

        /// <summary>The station's results saved to the drive in the SaveResults step, the program started there; gives the boxes shown.</summary>
        private static List<string> SaveResults(ExamInfo exam)
        {
            Events.SaveCurrentWizardStep(typeof(SaveResultsPresenter).FullName);
            List<string> shown = null;
            // The save goes on in the background; its last box comes before the working folder is removed.
            Ui.InProgram(main => shown = Ui.Answering(Answer, () => Ui.Press(Current(), "btnSave"), texts => texts.Any(t => t.StartsWith(Saved))));
            return shown;
        }

        /// <summary>From SaveResults on to the Export step, where the answers on the drive are checked; gives the check's report.</summary>
        private static ListBox Checked()
        {
            Ui.Answering(Answer, () => Ui.Press(Current(), "btnExport"));
            var report = (ListBox)Current().Controls.Find("ListBoxReport", true).Single();
            Ui.Answering(Answer, () => Ui.Press(Current(), "btnCheckAnswers"), texts => report.Items.Count > 0);
            return report;
        }

        /// <summary>The token checked and the export pressed; gives the boxes shown.</summary>
        private static List<string> Export()
        {
            var token = Current().Controls.Find("tokenValidationCtrl", true).Cast<TokenValidationControl>().Single();
            Ui.Answering(Answer, () => token.btn_RefreshToken.PerformClick());
            return Ui.Answering(Answer, () => Ui.Press(Current(), "btnExport"));
        }

        private static void LoadCertificatePackage(DateTime notAfter, bool rsa = true)
        {
            var file = StationInputs.CertificatePackage(Path.Combine(ClientSession.Home, Guid.NewGuid().ToString("N")), Region, notAfter, rsa);
            // On the UI thread, as in the program: the wizard's steps show the change.
            Ui.Run(() => AutofacBuilder.Get<ICertificatePackageService>().SaveCertificatePackage(file, Region));
        }

        [Fact]
        public void ResultsSavedToTheDriveAreReadBackByTheCheckWithTheSameAnswers()
        {
            var exam = Finished(12, "42", "17");
            var candidates = Events.GetEvvetiaInfo(x => true).ToList();
            var store = AutofacBuilder.Get<IVoiceDatasourceService>();

            Assert.Contains("Журнал для передачи на федеральный портал успешно сохранен", SaveResults(exam));
            Assert.False(Directory.Exists(exam.GetExamWorkingDirectory()));
            Assert.All(candidates, c => Assert.True(c.IsExported));
            Assert.Single(Directory.GetFiles(Path.Combine(Usb, "KEGE_journal"), "*.kjr", SearchOption.AllDirectories));
            Assert.Single(Directory.GetFiles(Journals, "KegeJournal_*.dat"));

            // One results file per candidate, which the check reads back, with the candidate's answers.
            var files = Directory.GetFiles(Path.Combine(Usb, "KEGE_exam", "77-25-20270315-0012-0012"));
            Ui.InProgram(main =>
            {
                var grid = (DataGridView)Current().Controls.Find("gridResults", true).Single();
                Assert.Equal(candidates.Select(c => c.EvvetiaNumber), grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                var report = Checked().Items.Cast<ItemReport>().ToList();
                Assert.Equal(files.Select(Path.GetFileName).OrderBy(f => f), report.Select(r => r.FileName).OrderBy(f => f));
                Assert.All(report, r => Assert.Equal("Успешно", r.Result));
            });
            foreach (var candidate in candidates)
            {
                var file = files.Single(f => f.EndsWith(candidate.EvvetiaNumber));
                WorkstationExam result;
                using (var stream = File.OpenRead(file))
                    result = XSerializer.Deserialize<WorkstationExam>(stream.Decrypt());
                var answers = store.GetAll<AnswersDump>(a => a.BrNumber == candidate.RegistrationNumber).OrderBy(a => a.QuestionNumber).Select(a => (a.QuestionNumber.ToString(), a.AnswerAsString));
                Assert.Equal(answers, result.Question.Select(q => (q.Number, q.Answer)));
            }
        }

        [Fact]
        public void ExportWritesOnePackagePerRoomWithItsCandidatesAndTheBlank()
        {
            // Two stations of the site, in rooms 12 and 14, save their results to the drive.
            var rooms = new Dictionary<int, string[]>();
            foreach (var room in new[] { 12, 14 })
            {
                SaveResults(Finished(room, "42", "17"));
                rooms[room] = Events.GetEvvetiaInfo(x => true).Select(c => c.CheckSum).ToArray();
            }
            LoadCertificatePackage(DateTime.Now.AddYears(1));

            Ui.InProgram(main =>
            {
                Assert.Equal(4, Checked().Items.Count);
                Assert.Contains(Export(), t => t.StartsWith("Экспорт пакета с ответами участников выполнен успешно."));
            });

            var packages = Directory.GetFiles(Exported, "*.kbnk").Select(f =>
            {
                using (var stream = File.OpenRead(f))
                    return (KegeAuditoryPackage)new DataPackageSerialiser().ReadDataPackageMetadata(stream).Auditorium.Single();
            });
            Assert.Equal(rooms.Keys, packages.Select(p => p.AuditoryCode).OrderBy(r => r));
            Assert.All(packages, p => Assert.Equal(rooms[p.AuditoryCode].OrderBy(c => c), p.AnswerPackages.Select(a => a.CheckSum).OrderBy(c => c)));
            Assert.True(new PdfReader(Path.Combine(Exported, "Blank_KEGE_77_0012_20270315.pdf")).NumberOfPages >= 1);
        }

        [Theory]
        [InlineData(-1, true, "Истек срок действия сертификатов")]
        [InlineData(1, false, "Алгоритм ключа сертификатов")]
        public void ExportStopsAtAnExpiredCertificateOrOneOfAnotherKeyAlgorithm(int years, bool rsa, string refusal)
        {
            SaveResults(Finished(12, "42"));
            LoadCertificatePackage(DateTime.Now.AddYears(years), rsa);

            Ui.InProgram(main =>
            {
                Checked();
                Assert.Contains(Export(), t => t.StartsWith(refusal));
            });
            Assert.Empty(Directory.GetFiles(Usb, "*.kbnk", SearchOption.AllDirectories));
        }
    }
}
