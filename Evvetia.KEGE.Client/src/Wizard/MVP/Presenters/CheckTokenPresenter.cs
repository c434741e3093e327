/*
 * Runs the wizard step that shows the access key status and reads the exam materials (КИМ). After
 * reading, it resumes the exam at the step that matches the saved EvvetiaInfo record.
 * LoadEvvetiaPackage fills _evvetiaPackage and _packageInfo from the auditorium info. ReadEvvetia
 * then runs on a WorkerProcessor and takes one of two paths: if a package is present it validates
 * and decrypts that package, otherwise it reads files through ICdRomUtils. Messages raised by the
 * data and validator services reach the view through CurrentView.DoInvoke. Deleting a package,
 * deleting the reserve file or receiving a package-loaded event from the wizard form reloads this
 * shared state.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Extensions;
using Evvetia.Common.Services;
using Evvetia.Crypto.Interfaces;
using Evvetia.Entities;
using Evvetia.Entities.Entity;
using Evvetia.Entities.Packages;
using Evvetia.Extension;
using Evvetia.Integrations;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Common.Infrastructure;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.KEGE.Client.Services;
using WorkerProcessor = Evvetia.KEGE.Client.Services.WorkerProcessor;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    public class CheckTokenPresenter : WizardPresenterBase<ICheckTokenView>
    {
        /// <summary>
        /// Format template for the DataError.Text of each damaged file that ReadEvvetia reports.
        /// Its single {0} placeholder receives the file name from evvetiaWithError.
        /// </summary>
        public const string InvalidFileText = "Пригласите технического специалиста.\r\n\r\nДальнейшие действия:\r\n1. Убедитесь, что на станцию установлен электронный носитель с КИМ для станции КЕГЭ, а не с ЭМ, предназначенными для станции для печати ЭМ.\r\nПри необходимости используйте электронный носитель с КИМ для станции КЕГЭ и повторите загрузку КИМ.\r\n2. Убедитесь, что используемый компакт-диск с КИМ может быть прочитан средствами операционной системы.\r\nПри необходимости установите другой (корректный) компакт-диск с КИМ и повторите загрузку КИМ.\r\n3. Убедитесь, что используемый CD-привод работает исправно.\r\nПри необходимости подключите другой (корректный) CD-привод и повторите загрузку КИМ.\r\n\r\nПри обращении на горячую линию необходимо сообщить следующие сведения:\r\n\tКод ошибки «306»\r\n\tНаименование файла ЭМ: {0}";
        
        /// <summary>
        /// Both services are subscribed to in the constructor, and their Message events are
        /// forwarded to the view.
        /// </summary>
        private readonly IEvvetiaDataService _evvetiaDataService;
        private readonly IEvvetiaValidatorService _evvetiaValidatorService;

        /// <summary>
        /// Replaced by a new WorkerProcessor on every read request.
        /// </summary>
        private WorkerProcessor _startupProcessor;
        /// <summary>
        /// Null when the auditorium has no usable package. ReadEvvetia uses this to choose between
        /// the package path and the disc path.
        /// </summary>
        private IEnumerable<PackageEvvetia> _evvetiaPackage;
        /// <summary>
        /// Filled through the out parameter of GetPackage. It is passed to the view and written to
        /// the journal when the package is used.
        /// </summary>
        private ReservePackage _packageInfo;

        public override string StepName
        {
            get { return "Подготовка станции КЕГЭ"; }
        }

        public override string Description
        {
            get { return "Активируйте ключ доступа к ЭМ с помощью токена члена ГЭК. После успешной активации ключа доступа нажмите «Прочитать КИМ» для чтения КИМ и начала экзамена."; }
        }

        public override bool WizardButtonsIsVisible
        {
            get { return false; }
        }

        public override bool WizardBreadcumbIsVisible
        {
            get { return true; }
        }

        /// <summary>
        /// Handlers are attached here once for each presenter instance, so every step display
        /// reuses the same subscriptions.
        /// </summary>
        public CheckTokenPresenter(IVoiceDatasourceService datasource, IEvvetiaDataService evvetiaDataService, IEvvetiaValidatorService evvetiaValidatorService, ILogger logger,
                                  Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            _evvetiaDataService = evvetiaDataService;
            _evvetiaDataService.Message += EvvetiaDataService_Message;

            _evvetiaValidatorService = evvetiaValidatorService;

            View.OnTryDecryptEvvetia += View_OnTryDecryptEvvetia;
            View.OnDeletePackage += View_DeletePackate;
            View.OnDeleteReservePackage += View_OnDeleteReservePackage;
            View.OnComplete += View_OnComplete;
            View.OnStartExam += StartExam;
            View.ChangeKey += View_ChangeKey;
            View.OnDisplayStatus += View_OnDisplayStatus;

            _evvetiaValidatorService.Message += EvvetiaValidatorServiceMessage;

            // The package is looked up again from the auditorium info instead of being taken from
            // the event argument.
            WizardForm.OnEvvetiaPackageLoaded += View_OnPackageLoaded;
        }

        private void View_OnPackageLoaded(string fullFileName)
        {
            LoadEvvetiaPackage();    
        }

        private void View_OnDisplayStatus(EvvetiaValidatorMessage obj)
        {
            // Clearing first leaves only the key status and the given message in the status area.
            View.ClearStatus();
            DisplayStatus(obj);
        }

        private void View_ChangeKey()
        {
            ToStep(typeof(KeyUploadPresenter));
        }

        /// <summary>
        /// Data-service messages always go to the error list, with dataError defaulting to null.
        /// </summary>
        void EvvetiaDataService_Message(string message, CheckRuleResult checkRuleResult, DataError dataError = null)
        {
            CurrentView.DoInvoke(() => View.SetEvvetiaError(message, checkRuleResult, dataError));
        }

        /// <summary>
        /// isEvvetia picks the display: materials errors go to the error list with details, everything
        /// else becomes a plain status line.
        /// </summary>
        void EvvetiaValidatorServiceMessage(string message, CheckRuleResult checkRuleResult, bool isEvvetia, DataError dataError)
        {
            CurrentView.DoInvoke(() =>
                {
                    if (isEvvetia)
                    {
                        View.SetEvvetiaError(message, checkRuleResult, dataError);
                    }
                    else
                    {
                        View.SetMessage(message, checkRuleResult);
                    }
                });
        }

        private void View_OnComplete()
        {
            // The form must pass ValidateForm(true) before the exam can start. TryToNext applies
            // the same check.
            if (View.ValidateForm(true))
            {
                StartExam();
            }
        }

        private void StartExam()
        {
            // The whole lookup and navigation runs inside DoInvoke, so it behaves the same whether
            // it is called from ReadEvvetia on the worker or from a view event.
            CurrentView.DoInvoke(() =>
            {
                // Only an exam record for the current auditorium's exam date counts, and only in
                // one of the four states that have a resumable next step.
                var evvetiaInfo = AutofacBuilder.Get<IVoiceDatasourceService>().Get<EvvetiaInfo>(x =>
                           (x.Status == EvvetiaInfoStatusEnum.Start || x.Status == EvvetiaInfoStatusEnum.ExamStartProtocolReady ||
                                   x.Status == EvvetiaInfoStatusEnum.AgreeAnswers || x.Status == EvvetiaInfoStatusEnum.ExamFinished) &&
                                   x.ExamInfo.ExamDateDate == Events.GetAuditoriumInfo().ExamDateDate);
                IVoiceEvvetiaRegistration evvetiaRegistration = null;
                // FindVariant looks in the decrypted container using the record's registration
                // number, region, subject, exam date and wave. Resuming therefore needs matching
                // materials to be decrypted already.
                if (evvetiaInfo != null)
                    evvetiaRegistration = AutofacBuilder.Get<IEvvetiaDataService>().Container.FindVariant(evvetiaInfo.RegistrationNumber, evvetiaInfo.ExamInfo.AuditoriumInfo.RegionCode,
                            evvetiaInfo.ExamInfo.SubjectCode.SubjectCode, evvetiaInfo.ExamInfo.ExamDateDate, evvetiaInfo.ExamInfo.WaveCode, true);
                // Either a missing record or no matching variant sends the user to registration
                // number entry. For example, a saved AgreeAnswers record whose variant was not
                // decrypted goes there instead of to the answers protocol.
                if (evvetiaInfo == null || evvetiaRegistration == null)
                {
                    ToStep(typeof(RegistrationNumberPresenter));
                }
                else
                {
                    // The found record is saved before ToStep switches to the next step.
                    Events.SaveEvvetiaInfo(evvetiaInfo);
                    // Start and ExamFinished (the early-finish screen, from which the candidate may
                    // go back to the tasks) go to activation, ExamStartProtocolReady goes to agreeing
                    // the answers, and AgreeAnswers goes to the answers protocol.
                    if (evvetiaInfo.Status == EvvetiaInfoStatusEnum.Start || evvetiaInfo.Status == EvvetiaInfoStatusEnum.ExamFinished)
                    {
                        ToStep(typeof(ActivationExamPresenter));
                    } 
                    else if (evvetiaInfo.Status == EvvetiaInfoStatusEnum.ExamStartProtocolReady)
                    {
                        ToStep(typeof(AgreeAnswersPresenter));
                    }
                    else if (evvetiaInfo.Status == EvvetiaInfoStatusEnum.AgreeAnswers)
                    {
                        ToStep(typeof(AnswersProtocolPresenter));
                    }
                }
            });
        }

        private void View_OnTryDecryptEvvetia()
        {
            // Controls stay locked until ReadEvvetia unlocks them on the worker, so a second read
            // cannot start while one is running.
            View.LockControl();
            // The waiting form is created before the worker, because the worker's OnComplete
            // handler hides that same form.
            var waiting = new WaitingForm(false);
            _startupProcessor = new WorkerProcessor(waiting);
            _startupProcessor.OnComplete += (a) => waiting.Hide();
            _startupProcessor.RunProcess(ReadEvvetia);
            // The waiting form is shown after the worker starts and is hidden by OnComplete when
            // ReadEvvetia returns.
            waiting.Run(CurrentView, "Подождите, идет чтение ЭМ ...", true);
        }

        private void View_DeletePackate(ReservePackage package)
        {
            // The package is removed, the deletion is journaled asynchronously with the current
            // _packageInfo, and the removed package is logged.
            Events.RemovePackage(package);
            EnvironmentService.AsyncRun(() =>
                Datasource.SaveJournal(
                LoggerLournalExtensions.Set(ActionEnum.DeletedReservePackage,
                    _packageInfo)));
            Logger.Info("Удален пакет {0}", package);

            // Reloading afterwards refreshes _evvetiaPackage and _packageInfo, so a later read cannot
            // use the removed package.
            LoadEvvetiaPackage();
        }

        private void View_OnDeleteReservePackage(FullPackage package)
        {
            // Removes the reserve file for the current auditorium, passing true, and then reloads
            // the package state.
            FullPackageManager.RemoveReservePackage(Events.GetAuditoriumInfo(), true);
            Logger.Info("Файл с резервными ЭМ {0} удален", package.FullPackageFileName);

            LoadEvvetiaPackage();
        }

        /// <summary>
        /// _evvetiaPackage is null when the auditorium has no usable package; ReadEvvetia uses that to
        /// choose the disc path instead.
        /// </summary>
        private void LoadEvvetiaPackage()
        {
            _evvetiaPackage = Events.GetAuditoriumInfo().GetPackage(out _packageInfo);
            // The third argument tells the view whether a usable package was found.
            View.SetPackageInfo(_packageInfo, Events.GetAuditoriumInfo().ReservePackage, _evvetiaPackage != null);
        }

        /// <summary>
        /// Загрузка КИМ из пакета ЭМ или с электронного носителя
        /// </summary>
        private void ReadEvvetia()
        {
            // Stays false on either path unless every item ends up in the container.
            var result = false;

            if (_evvetiaPackage != null)
            {
                // On the package path the journal write is synchronous, unlike the asynchronous
                // writes on the disc path.
                Datasource.SaveJournal(
LoggerLournalExtensions.Set(ActionEnum.SelectedReservePackage, _packageInfo));
                Logger.Info("Используется пакет {0}", _packageInfo);

                var dataWasDecrypted = false;
                List<Tuple<string, byte[]>> undecryptedFiles;
                // The package is passed as (file name, bytes) pairs. Decryption runs only when
                // validation succeeds and works on the undecryptedFiles list that validation
                // returns. Otherwise dataWasDecrypted stays false.
                if (_evvetiaValidatorService.ValidateEvvetiaPackage(_evvetiaPackage.Select(k => new Tuple<string, byte[]>(k.FileName, k.Evvetia)),out undecryptedFiles))
                {
                    dataWasDecrypted = _evvetiaDataService.DecryptPackage(undecryptedFiles);
                }

                // Controls are unlocked before the result is evaluated, so they are usable again
                // whether or not the read succeeded.
                View.UnLockControl();
                // Success needs the container count to equal the package count and decryption to
                // succeed. For example, a 3-file package with 2 items in the container gives
                // false.
                result = _evvetiaDataService.Container.Count == _evvetiaPackage.Count() && dataWasDecrypted;
            }
            else
            {
                EnvironmentService.AsyncRun(() =>
                    Datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.DataSourceFrom,
                                                                       String.Format("Источник загрузки КИМ {0}",
                                                                                     Events.GetAuditoriumInfo().
                                                                                         AuditoriumInfo.Source))));

                Logger.Info("Источник загрузки КИМ {0}", Events.GetAuditoriumInfo().AuditoriumInfo.Source);

                IList<string> evvetiaWithError;
                var isEncrypted = false;
                // Besides the items read, this returns the names of files that could not be read
                // and whether the files are encrypted. The isEncrypted flag is passed on to
                // Validate.
                var evvetiaItems = AutofacBuilder.Get<ICdRomUtils>().ReadEvvetia(out evvetiaWithError, false, out isEncrypted);
                if (evvetiaWithError != null && evvetiaWithError.Count > 0)
                {
                    // Each unreadable file becomes its own error entry built from message code
                    // 306. The entry has a title, a red line naming the file and InvalidFileText
                    // filled with that file name.
                    var er = EvvetiaValidatorMessage.GetByCode(306);
                    foreach (var file in evvetiaWithError)
                    {
                        var error = string.Format("Файл {0}. {1}", file, er);
                        EvvetiaValidatorServiceMessage(error, er.CheckResult, true,
                            new DataError()
                            {
                                Title = er.ToString(),
                                RedText = String.Format("Файл ЭМ {0} поврежден", file),
                                Header = er.ToString(),
                                Text = String.Format(InvalidFileText, file)
                            });
                    }
                }

                // Validate takes the items by ref, so later checks use the list as Validate leaves
                // it.
                var v = _evvetiaValidatorService.Validate(ref evvetiaItems, isEncrypted);
                View.UnLockControl();
                // Nothing left after validation: there is nothing to decrypt.
                if (!v || !evvetiaItems.Any())
                    return;

                _evvetiaDataService.DecryptFiles(evvetiaItems);

                // Any unreadable file makes the read fail. For example, if 4 files are read and
                // all 4 decrypt but 1 other file was damaged, result is false.
                result = _evvetiaDataService.Container.Count == evvetiaItems.Count() &&
                        (evvetiaWithError == null || !evvetiaWithError.Any());
            }            

            if (result)
            {
                StartExam();
            }
            else
            {
                // When the read fails, the start button is shown only if the container holds at
                // least one decrypted item.
                View.SetVisibleStartExamBtn(!_evvetiaDataService.Container.IsEmpty);
            }
        }

        public override bool TryToNext()
        {
            // Next is allowed only when the form passes the same validation that View_OnComplete
            // uses.
            if (!View.ValidateForm(true))
            {
                return false;
            }

            return true;
        }

        public override void DisplayStep()
        {
            base.DisplayStep();
            // The package is reloaded first so that the package info and the status shown both
            // reflect the current auditorium state.
            LoadEvvetiaPackage();
            View.ClearStatus();
            View.ClearErrors();
            DisplayStatus();
            View.HideReadKimsButton();
        }
        
        /// <summary>
        /// Информация о активации токена или ключе
        /// </summary>
        public void DisplayStatus(EvvetiaValidatorMessage tokenExtraStatus = null)
        {
            String tokenStatusText = "";
            // The key container and its file name come from Events. The file name is reduced to
            // its last path segment, or an empty string when there is none.
            var symmetrickey = Events.GetSymmetricKeyContainer();

            var pathFile = Events.GetSymmetricKeyFileName();
            var filePath = pathFile == null ? string.Empty : System.IO.Path.GetFileName(pathFile);

            // Without a key container, only message 901 is shown, and the token prompt below is
            // skipped.
            if (symmetrickey == null)
            {
                View.SetMessage(EvvetiaValidatorMessage.GetByCode(901).MessageType.GetDescription(), EvvetiaValidatorMessage.GetByCode(901).CheckResult);
                return;
            }

            if (symmetrickey.Status == KeyLoadStatus.Loaded)
            {
                // For a loaded key, the message shows the file name, the key date formatted
                // dd.MM.yyyy, and the region code with the region name looked up in Datasource.
                tokenStatusText = String.Format("Ключ доступа к ЭМ загружен: {0}", filePath);
                tokenStatusText += String.Format("{0}Дата ключа доступа: {1:dd.MM.yyyy}. Регион: {2}-{3}", Environment.NewLine,
                    symmetrickey.SymmetricKey.ExamDate, symmetrickey.SymmetricKey.RegionCode, Datasource.Get<Region>(x => x.RegionCode == symmetrickey.SymmetricKey.RegionCode).RegionName);

            } else if (symmetrickey.Status == KeyLoadStatus.PasswordLoaded)
            {
                tokenStatusText = String.Format("Ключ по паролю загружен: {0}", filePath);
            }

            // Any other key status leaves the text empty, and an empty message is still set.
            View.SetMessage(tokenStatusText);
            // Without an extra status, the user is prompted to connect the token. Otherwise the
            // given message is shown with its own check result.
            if (tokenExtraStatus == null)
            {
                View.SetMessage("Подключите токен члена ГЭК и нажмите кнопку «Обновить информацию о токене»", CheckRuleResult.Warning);
            }
            else
            {
                View.SetMessage(tokenExtraStatus.ToString(), tokenExtraStatus.CheckResult);
            }
        }
    }
}
