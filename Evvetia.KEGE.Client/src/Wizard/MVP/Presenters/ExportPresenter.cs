/*
 * Runs the export step of the wizard, which the view drives through three actions. The first
 * checks the answers saved on a drive: it parses them, runs IExportRecords' disk check behind a
 * progress form, and remembers the drive if the check succeeds. A WMI attach or detach event for
 * that drive later clears the result. The second exports: it passes the exam info and drive to
 * ExportService along with a confirmation callback and shows a wait window; ExportCompleted then
 * closes the window, reports the outcome and resets the view's check state. The third writes a
 * list of stations for re-export to a text file. Certificate-package availability is sent to the
 * view on display and on each change event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.WMI;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Kege.Datasource.Events;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Dto;
using Evvetia.KEGE.Client.Services.Export;
using Evvetia.KEGE.Client.Utils;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.KEGE.Client.Core.ExportEventArgs;
using Evvetia.KEGE.Client.Services;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    internal class ExportPresenter : WizardPresenterBase<IExportView>
    {
        private readonly ICertificatePackageService _certificatePackageService;
        private readonly Evvetia.KEGE.Client.Services.Export.ExportService _exportService;
        /// <summary>
        /// Auditorium info read in DisplayStep; its region code selects the certificate package.
        /// </summary>
        protected Kege.Datasource.Data.ExamInfo InfoExam;
        /// <summary>
        /// Drive whose last check succeeded. It is null before any check, after a failed check, and
        /// after a volume event for that drive.
        /// </summary>
        private DriveInfo _driverWithWorks;

        /// <summary>
        /// Окно ожидания
        /// </summary>
        private WaitingForm _waitWindow;

        /// <summary>
        /// Replaced by a new form at the start of each check.
        /// </summary>
        private IVerificationForm _verificationForm = new VerificationForm();

        public ExportPresenter(IVoiceDatasourceService datasource,
            ICertificatePackageService certificatePackageService,
            Evvetia.KEGE.Client.Services.Export.ExportService exportService,
            ILogger logger, Type form,
            WizardType wizardType,
            IWMIEvents wmiEvents) : base(datasource, logger, form, wizardType)
        {
            CertificatePackageService.CertificatePackageChanged += CertificatePackageService_CertificatePackageChanged;
            _certificatePackageService = certificatePackageService;
            _exportService = exportService;
            ExportService.ExportCompleted += ExportCompleted;
            ExportService.ProgressChanged += ExportProgressChanged;

            // The check, export and report actions come only from the view; OnBack goes back one
            // step.
            View.OnCheckWorks += new Action<DriveInfo>(ViewOnCheckWorks);
            View.OnExport += Export;
            View.OnSaveErrors += OnSaveResult;
            View.OnBack += this.ToBackStep;
            // The handler touches the view only through AppManager.Invoke.
            wmiEvents.OnVolumeChange += (drive, attached) => WmiEvents_OnVolumeChanged(drive, attached);
        }

        void ExportProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// The whole completion runs through AppManager.Invoke. Any exception from closing the wait
        /// window is swallowed so the result is still reported. Afterwards the token status, check
        /// results and skip-check flags are always cleared, so another export needs a fresh check.
        /// </summary>
        void ExportCompleted(object sender, ExportCompletedEventArgs e)
        {
            AppManager.Invoke(() =>
            {
                try
                {
                    if (_waitWindow != null && !_waitWindow.IsDisposed)
                    {
                        _waitWindow?.Close();
                    }
                }
                catch { }
                if (e.HasError)
                {
                    Logger.Error(e.Message, true);
                    MessageBox.Show(CurrentView, e.Message, "Экспорт ответов", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A null Blanks counts as no blanks and gives the plain success message.
                    if (e.Blanks?.Any() ?? false)
                    {
                        string msg = $"Экспорт пакета с ответами участников выполнен успешно.\nОткрыть сопроводительный бланк к пакету с ответами участников?";
                        if (MessageBox.Show(CurrentView, msg, "Экспорт завершен", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            OpenBlanks(e.Blanks.ToList());
                        }
                    }
                    else
                    {
                        string msg = $"Экспорт пакета с ответами участников выполнен успешно.";
                        MessageBox.Show(CurrentView, msg, "Экспорт завершен", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                View.ClearCheckTokenStatus();
                View.ResetCheckResults();
                View.ResetSkipCheckAnswers();
            });
        }

        /// <summary>
        /// Each blank path is passed to Process.Start in list order.
        /// </summary>
        private void OpenBlanks(List<string> blanks)
        {
            foreach (var item in blanks)
            {
                System.Diagnostics.Process.Start(item);
            }
        }

        /// <summary>
        /// The reset happens on both attach and detach. The only test is that the changed path's
        /// name equals the root directory name of the checked drive. The event is logged whether or
        /// not it matches.
        /// </summary>
        private void WmiEvents_OnVolumeChanged(string drive, bool attached)
        {
            var driveInfo = new DirectoryInfo(drive);
            if (_driverWithWorks != null)
            {
                if (_driverWithWorks.RootDirectory.Name == driveInfo.Name)
                {
                    _driverWithWorks = null;
                    AppManager.Invoke(() =>
                    {
                        View.ResetCheckResults();
                        View.ClearCheckTokenStatus();
                    });
                }
            }
            Logger.Info("Диск " + drive + "  был " + (attached ? "подключен" : "отключен") + ".");
        }

        private void CertificatePackageService_CertificatePackageChanged(CertificatePackageChangedEventArgs obj)
        {
            View.SetCertPackageState(obj.IsLoaded);
        }

        public override string StepName
        {
            get
            {
                return "Экспорт пакета";
            }
        }
        public override string Title
        {
            get
            {
                return "Экспорт пакета с ответами участников";
            }
        }
        public override string SelectedExamTitle
        {
            get
            {
                return StepName;
            }
        }
        public override string Description
        {
            get
            {
                return "Выполните экспорт пакета с ответами участников экзамена с использованием токена члена ГЭК.";
            }
        }

        public override bool FinishPrintIsVisible
        {
            get
            {
                return false;
            }
        }

        public override bool WizardButtonsIsVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always reported as not completed.
        /// </summary>
        public override bool IsStepCompleted
        {
            get { return false; }
        }

        public override void DisplayStep()
        {
            // Base display runs first. After that, the package for the auditorium's region decides
            // the view's certificate state: null means not loaded.
            base.DisplayStep();

            InfoExam = Core.Loggers.Events.GetAuditoriumInfo();
            var cPackage = _certificatePackageService.GetCertPackage(InfoExam.AuditoriumInfo.RegionCode);
            View.SetCertPackageState(cPackage != null);
            View.ClearCheckTokenStatus();
        }

        /// <summary>
        /// The service is started before the wait window is shown, and ExportCompleted closes that
        /// window. An exception from Export or Run shows a message and resets the view's check
        /// state instead.
        /// </summary>
        private void Export(DriveInfo drive)
        {
            var exam = Core.Loggers.Events.GetAuditoriumInfo();
            _waitWindow = new WaitingForm(false);
            try
            {
                _exportService.Export(exam, drive, ExportConfirmation);
                _waitWindow.Run(CurrentView, "Выполняется экспорт, подождите...", string.Empty, true, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Экспорт пакета", MessageBoxButtons.OK, MessageBoxIcon.Error);
                View.ClearCheckTokenStatus();

                View.ResetCheckResults();
                View.ResetSkipCheckAnswers();
            }
        }

        /// <summary>
        /// The service calls this to confirm an export. The dialog runs on the UI thread and Yes is
        /// the only answer that yields true. The captured result is read after Invoke returns, so
        /// it reflects the dialog only if Invoke runs the delegate before returning.
        /// </summary>
        private bool ExportConfirmation(DateTime examDate, List<Answer> answers, bool hasOldPackagesOrBlanks)
        {
            bool result = false;
            AppManager.Invoke(() =>
            {
                using (var frm = new ExportConfirmationDlg(examDate, answers, hasOldPackagesOrBlanks))
                {
                    result = frm.ShowDialog(CurrentView) == DialogResult.Yes;
                }
            });
            return result;
        }

        /// <summary>
        /// Начало проверки
        /// </summary>
        private void ViewOnCheckWorks(DriveInfo drive)
        {
            try
            {
                var ai = Evvetia.KEGE.Client.Core.Loggers.Events.GetAuditoriumInfo();

                // A journal entry records how many variant infos exist for this exam id, before
                // the drive is read.
                Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.CheckedAnswersEvvetia,
                           Evvetia.KEGE.Client.Core.Loggers.Events.GetEvvetiaInfo(evvetia =>  evvetia.ExamInfo.ExamGlobalId == ai.ExamGlobalId).Count()));
                var answers = FileParser.GetSavedAnswers(drive, ai);

                // With no answers, only a warning is shown; earlier check results and the
                // remembered drive stay as they were.
                if (!answers.Any())
                {
                    MessageBox.Show(CurrentView, "Не найдены ответы участников.", "Проверка сохраненных работ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                IExportRecords export = AutofacBuilder.Get<IExportRecords>();

                View.ResetCheckResults();
                _verificationForm = new VerificationForm();

                // Totals and the current directory are pushed to the progress form on the UI
                // thread.
                export.OnProgressChanged += (s, e) =>
                {
                    AppManager.Invoke(() =>
                    {
                        _verificationForm.Max(e.TotalDirectories);
                        _verificationForm.CountObject(e.TotalDirectories);
                        _verificationForm.SetProgress(e.CurrentDirecotory);
                        _verificationForm.VerificationObject(e.CurrentDirecotory);
                    });
                };

                //Отрисовываем
                export.OnCheckCompleted += (s, e) =>
                {
                    // On error the form is closed, results are cleared and the drive is forgotten.
                    // The message box is shown outside Invoke.
                    if (e.CheckState == Evvetia.KEGE.Client.Core.Loggers.CheckState.Error)
                    {
                        AppManager.Invoke(() =>
                        {
                            _verificationForm.OnCompleted();
                            View.ResetCheckResults();
                            _driverWithWorks = null;
                        });
                        MessageBox.Show(e.Exception.Message, @"Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // On success the drive is remembered, so a later volume event for it
                        // clears this report.
                        AppManager.Invoke(() =>
                        {
                            _verificationForm.OnCompleted();
                            _driverWithWorks = drive;
                            View.Report(drive, e.Result);
                        });
                    }
                };

                // The progress form owns running BeginCheckDisk, with the current view as its
                // parent.
                _verificationForm.StartProcess(() => export.BeginCheckDisk(answers), CurrentView);
            }
            catch
            {
                // Any exception while starting the check forgets the drive and shows an error.
                _driverWithWorks = null;
                MessageBox.Show(CurrentView, "Возникла ошибка при сохранении пакета с ответами участников на флеш-накопитель. Выполните сохранение повторно.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnSaveResult(IEnumerable<ExpotExamItem> item, string file)
        {
            try
            {
                // File.Create overwrites an existing file. A header comes first, then one line per
                // non-null item, sorted by auditorium and then place.
                using (var sw = new StreamWriter(File.Create(file)))
                {
                    sw.Write("Список станций для повторного экспорта" + Environment.NewLine);
                    sw.Write("[Аудитория]  [№ компьютера]    [    Дата    ]       [ Предмет ]" + Environment.NewLine);
                    foreach (var i in item.Where(s => s != null).OrderBy(i => i.Auditorium).ThenBy(t => t.Place))
                    {
                        sw.Write("[   {0}  ]  [  {1} ]    [ {2} ]       [    {3}   ]", i.Auditorium, i.Place, i.Date, i.Subject);
                        sw.Write(Environment.NewLine);
                    }
                }
                MessageBox.Show("Отчет успешно сохранен!", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (UnauthorizedAccessException)
            {
                // Access errors are shown to the user; any other exception is only logged, with no
                // message.
                MessageBox.Show("Отказано в доступе к " + file, "Расположение не доступно", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                AutofacBuilder.Get<ILogger>().Error(ex, true);
            }
        }
    }
}
