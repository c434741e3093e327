/*
 * Drives the technical-preparation wizard step. The constructor subscribes a handler to each view
 * event, and most handlers follow one pattern: read the auditorium info from Events, change it,
 * save it with SaveAuditoriumInfo, then refresh the matching status on the view. Loading EVVETIA
 * and loading the internet package run on worker tasks while a WaitingForm is shown. The EVVETIA
 * load reports back through the counters _loadedKimsCount and _allFilesCount and the _messages row
 * list, which RefreshPackageState turns into the status line. A background ticker started in the
 * constructor calls View.RunTicker about once a second until _stopTimer is set. DisplayStep
 * rebuilds every status each time the step is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AutoMapper;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Extensions;
using Evvetia.Common.Helper;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Entities;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Common.Services;
using Evvetia.Common.StationLogic;
using Evvetia.Crypto.Interfaces;
using Evvetia.KEGE.Client.Services;
using Autofac;
using Evvetia.Crypto.Interfaces.Entities;
using Evvetia.Crypto.UI;
using Evvetia.Crypto.UI.Entities;
using Evvetia.Crypto.UI.Extensions;
using Evvetia.Entities;
using Evvetia.Entities.Entity;
using Evvetia.Entities.Packages;
using Evvetia.Extension;
using Evvetia.FileManager;
using Evvetia.Integrations;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.Kege.Datasource.Events;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.ValidationMessage;
using Evvetia.ValidationMessage.Enums;
using System.Threading.Tasks;
using Ookii.Dialogs.WinForms;
using Files.Core;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    /// <summary>
    /// Presenter for this wizard step. IsStepCompleted, TryToNext and most handlers judge
    /// completion through View.ValidateForm, which is passed true only in TryToNext.
    /// </summary>
    public class CheckRequirementsPresenter : WizardPresenterBase<ICheckRequirementsView>
    {
        /// <summary>
        /// Read by the ticker loop on a pool thread; once set, the loop ends after its current
        /// wait. It is set by app exit, TryToBack and a successful TryToNext, and DisplayStep
        /// clears it again.
        /// </summary>
        private bool _stopTimer;

        private readonly ICertificatePackageService _certificatePackageService;
        private readonly IEvvetiaValidatorService _evvetiaValidatorService;

        /// <summary>
        /// Number of EVVETIA left after validation in the last load. It stays null until a load's
        /// worker has reached the count.
        /// </summary>
        private int? _loadedKimsCount;
        /// <summary>
        /// Number of files in the folders the loaded EVVETIA came from. It is reset to 0 and then
        /// summed in the load continuation, and compared with _loadedKimsCount to detect a partial
        /// load.
        /// </summary>
        private int? _allFilesCount;

        /// <summary>
        /// Lets the ticker sleep one second between ticks and wakes it at once when the app exits.
        /// </summary>
        private readonly EventHandleLock _waitHandler = new EventHandleLock();

        private readonly ICryptoService _cryptoService;
        private readonly ILogger _logger;
        private readonly LogInFormService _logInFormService;
        private readonly IConfigurator _configurator;

        /// <summary>
        /// UI rows built from validator and read-error messages of the current EVVETIA load. The
        /// list is cleared when a load starts and when the counts match, and it is handed to the
        /// view and to the error dialog.
        /// </summary>
        private readonly List<Control> _messages = new List<Control>();

        public override string StepName
        {
            get { return "Техническая подготовка"; }
        }

        public override string Description
        {
            get { return "Не менее чем за день до экзамена необходимо выполнить все действия по технической подготовке аудитории."; }
        }

        public override bool IsStepCompleted
        {
            get
            {
				// Once the organizer has started and the test EVVETIA display was confirmed, the step
				// counts as complete without revalidating the form.
				if (Events.IsOrganizatorStarted && Events.GetAuditoriumInfo().TestEvvetiaShow)
					return true;
                else
	                return View.ValidateForm(false);
            }
        }

        /// <summary>
        /// Subscribes to certificate-package changes, every view event, validator messages, app
        /// exit and package changes, then starts the ticker on a pool task. The ticker therefore
        /// runs from construction onward, not only from DisplayStep.
        /// </summary>
        public CheckRequirementsPresenter(
            IVoiceDatasourceService datasource, 
            ICryptoService cryptoService, 
            ICertificatePackageService certificatePackageService, 
            ILogger logger, 
            Type form,
            LogInFormService logInFormService,
            WizardType wizardType,
            IConfigurator configurator,
            IEvvetiaValidatorService evvetiaValidatorService)
            : base(datasource,logger, form, wizardType)
        {
            _cryptoService = cryptoService;
            _logger = logger;
            _logInFormService = logInFormService;
            _configurator = configurator;            

            CertificatePackageService.CertificatePackageChanged += CertificatePackageService_CertificatePackageChanged;

            View.OnCheckCdRom += ViewOnOnCheckCdRom;
            View.OnTestCrypto += ViewOnOnTestCrypto;
            View.OnShowDemo += View_OnShowDemo;
            View.OnRefreshCdRomState += RefreshCdRomState;
            View.OnCopyEvvetiaArchive += CopyEvvetiaArchive;
            View.OnRefreshEvvetiaShowCheck += RefreshEvvetiaShowCheck;
            View.OnRefreshSystemDateState += RefreshSystemDateState;
            View.OnSelectCdRom += View_OnSelectCdRom;
            View.OnGenerateActivationCode += ViewOnGenerateActivationCode;
            View.OnStoreActivationCode += ViewOnStoreActivationCode;
            View.OnAudioDeviceSetup += ViewOnAudioDeviceSetup;
            View.OnSavePassort += View_OnSavePassort;
            View.OnAnswerState += View_OnAnswerState;
            View.OnLoadFullPackage += ViewOnOnLoadFullPackage;
            View.OnSystemDateStateChange += ViewOnOnSystemDateStateChange;
            View.OnLoadKims += ViewOnOnLoadKims;
            View.OnSetWorkingDirectory += SetWorkingDirectory;
            View.OnRegApps += RegApps;
            View.OnShowCertPackage += View_OnShowCertPackage;
            _certificatePackageService = certificatePackageService;
            this._evvetiaValidatorService = evvetiaValidatorService;

            _evvetiaValidatorService.Message += EvvetiaValidatorServiceMessage;
            // On exit, the stop flag is set and the handle signalled, so the ticker wakes and
            // leaves its loop without waiting out the rest of its second.
            Evvetia.Common.AutofacImpl.AutofacBuilder.Get<IApp>().OnExit += delegate
            {
                _stopTimer = true;
                _waitHandler.Set();
            };
            Evvetia.Common.AutofacImpl.AutofacBuilder.Get<IApplicationMessage>().ChangePackage += OnChangePackage;
            // RunTicker blocks its thread until _stopTimer is set, so it has to run off the UI
            // thread.
            TaskPool.RunTask(() =>
            {
                RunTicker();
            });
        }

        /// <summary>
        /// Shows the certificate-package dialog modally over the current view and disposes it once
        /// it closes.
        /// </summary>
        private void View_OnShowCertPackage()
        {
            using (var dlg = new CertPackageDlg())
            {
                dlg.ShowDialog(CurrentView);
            }
        }

        private void RegApps()
        {
            ToStep(typeof(RegAppsPresenter));
        }

        /// <summary>
        /// Any change to the certificate package reloads the package for the auditorium's region
        /// and shows it.
        /// </summary>
        private void CertificatePackageService_CertificatePackageChanged(CertificatePackageChangedEventArgs e)
        {
            RefreshCertPackageState();
        }

	    private void RefreshCertPackageState()
	    {
		    // Dereferences the auditorium info directly, so GetAuditoriumInfo must return a value
		    // here.
		    var regionCode = Events.GetAuditoriumInfo().AuditoriumInfo.RegionCode;
		    var model = _certificatePackageService.GetCertPackage(regionCode);

            View.RefreshCertPackageState(model);
	    }

        /// <summary>
        /// Reloads EVVETIA from the configured source. The previous package and any reserve package are
        /// removed first, so a failed read leaves nothing loaded.
        /// </summary>
        private void ViewOnOnLoadKims()
        {
            Logger.Info("Источник загрузки КИМ {0}", Events.GetAuditoriumInfo().AuditoriumInfo.Source);

            // Clearing IsPassport and saving before anything else means a reload always requires
            // the passport to be confirmed again.
            var ei = Events.GetAuditoriumInfo();
			ei.IsPassport = false;
            Events.SaveAuditoriumInfo(ei, true);
            View.RefreshAllStates();

            PackageManager.RemovePackage(ei, true);
            var reservePackage = ei.GetReservePackage();
            if (reservePackage != null)
                Events.RemovePackage(reservePackage);

            // Cleared on the calling thread before the worker starts, so rows from an earlier load
            // do not mix with rows from this one.
            _messages.Clear();
            var waiting = new WaitingForm(false);

            // Set by the continuation. If the work has already finished when the check at the end
            // of the method runs, the waiting form is not shown at all.
            var isComlete = false;

            Task.Factory.StartNew(()=>
            {
                // ReadEvvetia returns the EVVETIA it read, and through message the names of files
                // it could not read. Each name becomes a code-306 row that names the file and
                // lists steps for the operator.
                var result = Evvetia.Common.AutofacImpl.AutofacBuilder.Get<ICdRomUtils>().ReadEvvetia(out var message, true, out _);
                if (message != null && message.Count > 0)
                {
	                var messageError = EvvetiaValidatorMessage.GetByCode(306);
                    foreach (var m in message)
                    {
	                    var resultMessage = $"Файл {m}. {messageError}";
	                    EvvetiaValidatorServiceMessage(resultMessage, messageError.CheckResult, true, new DataError
	                    {
		                    Title = messageError.ToString(),
		                    RedText = $"Файл ЭМ {m} поврежден",
		                    Header = messageError.ToString(),
		                    Text = $"Пригласите технического специалиста.\r\n\r\nДальнейшие действия:" +
		                           $"\r\n1. Убедитесь, что на станцию установлен электронный носитель с КИМ для станции КЕГЭ, а не с ЭМ, предназначенными для станции для печати ЭМ.\r\nПри необходимости используйте электронный носитель с КИМ для станции КЕГЭ и повторите загрузку КИМ." +
		                           "\r\n2. Убедитесь, что используемый компакт-диск с КИМ может быть прочитан средствами операционной системы.\r\nПри необходимости установите другой (корректный) компакт-диск с КИМ и повторите загрузку КИМ." +
		                           "\r\n3. Убедитесь, что используемый CD-привод работает исправно.\r\nПри необходимости подключите другой (корректный) CD-привод и повторите загрузку КИМ.\r\n\r\n" +
		                           "При обращении на горячую линию необходимо сообщить следующие сведения:" +
		                           $"\r\n\tКод ошибки «306»\r\n\tНаименование файла ЭМ: {m}"
	                    });
                    }
                }
                    
                // Validate takes result by ref, so the count and the save below use whatever list
                // it leaves behind.
                _evvetiaValidatorService.Validate(ref result, true, false, true);
	            _loadedKimsCount = result.Count();
                // Nothing is saved for an empty result, so the package removed above stays
                // removed.
                if (result.Any())
                {
                    PackageManager.SavePackage(ei, result);
                }
                return result;
            }).ContinueWith(task =>
            {
                // ReSharper disable once AccessToModifiedClosure
                if (waiting != null)
                {
                    // Counts every file in each distinct folder holding a loaded EVVETIA. For example,
                    // two KIMs from one folder of five files give 5 of 2, which triggers the error
                    // dialog below.
                    _allFilesCount = 0;

                    // On failure the exception is logged and the waiting form closed. No state
                    // refresh and no dialog follow, and the counts keep whatever values the worker
                    // left.
                    if (task.IsFaulted)
                    {
                        _logger.Error(task.Exception, true);
                        isComlete = true;
                        waiting.DoInvoke(() => waiting.Close());
                        return;
                    }

                    // The file name of each loaded EVVETIA gives its folder. Distinct keeps a
                    // folder that holds several EVVETIA from being counted more than once.
                    var evvetiaPackageDirs = task.Result.Select(x =>
                    {
                        var evvetiaFileInfo = new FileInfo(x.Item2.FileName);
                        return evvetiaFileInfo.Directory.FullName;
                    }).Distinct().ToList();

                    evvetiaPackageDirs.ForEach(x => _allFilesCount =  _allFilesCount += Directory.GetFiles(x).Length);

                    // The status line is refreshed from the new counts before the waiting form
                    // closes.
                    RefreshPackageState();
                    isComlete = true;
                    // ReSharper disable once AccessToModifiedClosure
                    waiting.DoInvoke(() => waiting.Close());

                    // The continuation may run off the UI thread, so the dialog is shown through
                    // the view's invoke.
                    CurrentView.DoInvoke(() =>
                    {
	                    // The dialog shows when files were missed or nothing was accepted. For
	                    // example, 3 loaded from 3 files shows no dialog, while 0 loaded shows it
	                    // with false, telling it nothing loaded at all.
	                    if (_allFilesCount > _loadedKimsCount || _loadedKimsCount == 0)
	                    {
		                    var view = new AdditionalLoadKimsError();
		                    view.Init(_messages.ToArray(), _loadedKimsCount > 0);
		                    view.ShowDialog(AppManager.Owner);
	                    }
                    });
                }
            });

            if (!isComlete)
            {
                waiting.Run(CurrentView, "Идет загрузка КИМ...", true);
            }
        }

        /// <summary>
        /// Resets the passport flag only when there is no reserve package. The view and the package
        /// status are refreshed in every case, and RefreshPackageState returns early when the info
        /// is null.
        /// </summary>
        private void OnChangePackage()
        {
	        var ei = Events.GetAuditoriumInfo();
			if (ei != null && ei.ReservePackage == null)
            {
				ei.IsPassport = false;
                Events.SaveAuditoriumInfo(ei, true);
            }
            View.RefreshAllStates();
            RefreshPackageState();
        }

        /// <summary>
        /// Picks one of six statuses: the saved package, checked good or bad; else the active
        /// reserve package for the auditorium key, good or bad; else a bad status when rows exist;
        /// or a warning asking for a load.
        /// </summary>
        private void RefreshPackageState()
        {
            var ei = Events.GetAuditoriumInfo();

	        if (ei == null)
		        return;

	        // isLoad is true only for a partial load: at least one EVVETIA loaded, but fewer than the
	        // files present. Null counts make the comparison false.
	        var isLoad = _loadedKimsCount > 0 && _allFilesCount > _loadedKimsCount;
			
            // Looked up even when ei.Package is set, but used only when it is null.
            var reserve = Events.GetActivePackage(ei.Key);
            if (ei.Package != null)
            {
                if(PackageManager.CheckCdPack(ei.Package))
                {
                    // The count text is added only when both counters have values. For example, 3
                    // loaded of 5 files gives " 3 из 5". Equal counts also drop the rows from the
                    // last load.
                    var count = string.Empty;
	                if (_loadedKimsCount.HasValue && _allFilesCount.HasValue)
	                {
		                if (_allFilesCount == _loadedKimsCount)
		                    _messages.Clear();
						count = $" {_loadedKimsCount} из {_allFilesCount}";
	                }
                    
                    View.SwitchLoadKimsToState(ImageType.Good, $"Файлы КИМ загружены{count} {ei.Package.LoadDate:dd.MM.yyyy HH:mm:ss}", _messages, isLoad);
                }
                else
                {
                    View.SwitchLoadKimsToState(ImageType.Bad, "Файлы КИМ повреждены, повторите загрузку с электронного носителя", _messages, isLoad);
                }
            }
            else if (reserve != null)
            {
                if (ei.CheckPackage(reserve))
                {
                    View.SwitchLoadKimsToState(ImageType.Good, $"Пакет с КИМ загружен: {Path.GetFileNameWithoutExtension(reserve.FullFileName)} {reserve.LoadDateTime:dd.MM.yyyy HH:mm:ss}", isLoad: isLoad);
                }
                else
                {
                    View.SwitchLoadKimsToState(ImageType.Bad, $"Пакет с КИМ поврежден: {Path.GetFileNameWithoutExtension(reserve.FullFileName)}, повторите загрузку", isLoad: isLoad);
                }
            }
            else
            {
                if (_messages.Any())
                {
                    View.SwitchLoadKimsToState(ImageType.Bad, "Файлы с КИМ не загружены, см.", _messages, isLoad);
                }
                else
                {
                    View.SwitchLoadKimsToState(ImageType.Warning, "Загрузите КИМ, доставленные на электронном носителе", _messages, isLoad);
                }
            }
        }

        private void EvvetiaValidatorServiceMessage(string message, CheckRuleResult checkRuleResult, bool isEvvetia, DataError dataError)
        {
            // Only EVVETIA-related validator messages become rows. DoInvoke moves the list mutation to
            // the UI thread, because Validate runs on a worker.
            if (isEvvetia)
                CurrentView.DoInvoke(() => _messages.Add(UIUtility.CreateRowItem(message, checkRuleResult, dataError)));
        }

        /// <summary>
        /// Stores the chosen answer state, marks the passport as done and recomputes completion.
        /// Only SendPassport shows a confirmation box.
        /// </summary>
        private void View_OnAnswerState(AnswerState obj)
        {
            var ei = Events.GetAuditoriumInfo();
            ei.StatePassport = obj;
			ei.IsPassport = true;
            Events.SaveAuditoriumInfo(ei, true);
            View.SetStepCompleted(this.View.ValidateForm(false));

            if (obj == AnswerState.SendPassport)
            {
                MessageBox.Show("Акт для передачи на федеральный портал успешно сохранен.", "Операция выполнена успешно", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void RefreshSystemDateState()
        {
            View.RefreshSystemDateState(Events.GetAuditoriumInfo());
        }

        /// <summary>
        /// With no auditorium info the save is skipped, but the view is still refreshed from a
        /// second read.
        /// </summary>
        private void ViewOnOnSystemDateStateChange(bool isSuccess)
        {
	        var model = Events.GetAuditoriumInfo();

	        if (model != null)
	        {
				model.SystemDateSuccess = isSuccess;
				Events.SaveAuditoriumInfo(model, true);
	        }
            

            View.RefreshSystemDateState(Events.GetAuditoriumInfo());
        }

        /// <summary>
        /// The form's result is read after the modal dialog closes. Only SuccessState.Success marks
        /// the chosen drive as checked.
        /// </summary>
        private void View_OnSelectCdRom(string cdRom)
        {
            var form = new CdForm(cdRom);
            form.ShowDialog();
            View.SetCdRom(form.Success == SuccessState.Success, cdRom);
            View.SetStepCompleted(View.ValidateForm(false));
        }

        /// <summary>
        /// Marks the passport as saved and clears the auditorium's IsChange flag, then saves the
        /// info.
        /// </summary>
        private void View_OnSavePassort()
        {
            Events.GetAuditoriumInfo().IsPassport = true;
            Events.GetAuditoriumInfo().AuditoriumInfo.IsChange = false;
            Events.SaveAuditoriumInfo(Events.GetAuditoriumInfo(), true);
        }
        /// <summary>
        /// Handles three outcomes of the token login. A user cancel only unchecks an existing
        /// container selection and returns before completion is recomputed. Success copies
        /// container and certificate details into Events.CspContainerSelected and journals success.
        /// Any other state journals failure, unloads the container, clears the configured container
        /// when one was selected, and clears IsConfirmedCspContainer.
        /// </summary>
        private void _cryptoService_TryInitializeTokenContext(CheckTokenState checkState)
        {
            if (checkState == CheckTokenState.UserCancel)
            {
                if (Events.CspContainerSelected != null)
                {
                    Events.SetCspChecked(false);
                }
                return;
            }
            else if (checkState == CheckTokenState.Success)
            {
                // RegNumber is taken from the certificate's common name. The serial number and
                // thumbprint are copied as they are.
                Events.CspContainerSelected = Mapper.Map<SelectedCspContainer>(_cryptoService.GetContainer);
                var certificate = _cryptoService.GetCertificate();
                Events.CspContainerSelected.RegNumber = certificate.CN();
                Events.CspContainerSelected.SerialNumber = certificate.SerialNumber;
                Events.CspContainerSelected.Thumbprint = certificate.Thumbprint;


                // Journal writes run as pool work items, off the calling thread.
                TaskPool.WorkItem(() =>
                {
                    Datasource.SaveJournal(ActionEnum.ContainerSelected.Set("Выполнена успешно"));
                });

                if (Events.CspContainerSelected != null)
                {
                    Events.SetCspChecked(true);

                }
            }
            else
            {
                TaskPool.WorkItem(() =>
                {
                    Datasource.SaveJournal(ActionEnum.ContainerSelected.Set("Не выполнена"));
                });
                if (Events.CspContainerSelected != null)
                {
                    Events.SetCspChecked(false);

                    // Clears the container both in the crypto service and in the configurator's
                    // crypto settings.
                    _cryptoService.LoadContainer(null, null);
                    Evvetia.Common.AutofacImpl.AutofacBuilder.Get<IConfigurator>().Crypto.SetContainer(null);
                }
                Events.GetAuditoriumInfo().IsConfirmedCspContainer = false;
                Events.SaveAuditoriumInfo(Events.GetAuditoriumInfo(), true);
            }

            View.SetStepCompleted(View.ValidateForm(false));
        }        

        /// <summary>
        /// Replaces the internet package. If a package file already exists, the user must confirm,
        /// and that removes it first. A file selector then picks the new file, which a worker
        /// copies into FullPackageFolder and records, with its metadata and hashes, in the
        /// auditorium info. Cancelling the selector only refreshes the current status.
        /// </summary>
        private void ViewOnOnLoadFullPackage()
        {
            var ei = Events.GetAuditoriumInfo();

			var _fullPackage = FullPackageManager.GetFullPackage(ei);
            if (!string.IsNullOrEmpty(_fullPackage) && File.Exists(_fullPackage))
            {
                var result = MessageBox.Show("Ранее загруженный интернет-пакет будет заменен. Продолжить?", "Загрузка интернет-пакета", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
					ei.IsPassport = false;
                    Events.SaveAuditoriumInfo(Events.GetAuditoriumInfo(), true);
                    View.RefreshAllStates();

                    FullPackageManager.RemovePackage(ei, true);
                }
                else
                {
                    return;
                }
            }

            var fileSelector = AutofacBuilder.Get<IFullPackageFileSelector>();
            fileSelector.Control.Dock = DockStyle.Fill;
            fileSelector.Clear();
            fileSelector.UseReservePack = false;
            var dialogResult = FormViewer.ShowModal(CurrentView, fileSelector.Control, "Загрузка интернет-пакета", size: new Size(600, 400));
            if (dialogResult == DialogResult.OK)
            {
                var waiting = new WaitingForm(false);
                var isComlete = false;
                Task.Factory.StartNew(() =>
                {
                    _logger.Info("Начало загрузки полного пакета");
                    // Only the first selected file is loaded. Its Key is the source path and its
                    // Value the package metadata.
                    var fileInfo = fileSelector.Files.First();
                    try
                    {
                        // The MD5 that SaveFile returns for the copy is stored as FileMd5Hash,
                        // beside the MD5 from the package metadata.
                        var result = Files.Core.FileManager.SaveFile(Path.Combine(FullPackageManager.FullPackageFolder,  Path.GetFileName(fileInfo.Key)), fileInfo.Key); 

                        var fullPackage = new FullPackage()
                        {
                            FullPackageFileName = Path.GetFileName(fileInfo.Key),
                            SubjectCode = fileInfo.Value.SubjectCode,
                            ExamDate = fileInfo.Value.ExamDate,
                            RegionCode = fileInfo.Value.RegionCode,
                            DataMd5Hash = fileInfo.Value.Md5Hash,
                            FileMd5Hash = result.Md5Hash,
                            PackageCount = fileInfo.Value.PackageCount
                        };

						ei.IsPassport = false;
                        ei.FullPackage = fullPackage;
                        Events.SaveAuditoriumInfo(ei, true);
                        View.RefreshAllStates();

                        AutofacBuilder.Get<IApplicationMessage>().OnChangePackage();
                        AutofacBuilder.Get<ILogger>().Info(string.Format("Загружен полный пакет: полный путь пакета - {0}; метаданные пакета: {1}", fileInfo.Key, fullPackage));
                        View.SwitchFullPackageToState(ImageType.Good, string.Format("Интернет-пакет загружен: {0}", Path.GetFileName(fileInfo.Key)));
                    }
                    catch (SaveFileException e)
                    {
                        View.SwitchFullPackageToState(ImageType.Bad, string.Format("Интернет-пакет не загружен: {0}. {1}", Path.GetFileName(fileInfo.Key), e.Message));
                    }
                    catch (Exception e)
                    {
                        View.SwitchFullPackageToState(ImageType.Bad, e.Message);
                    }
                }).ContinueWith(task =>
                {
                    isComlete = true;
                    waiting.DoInvoke(() =>
                    { 
                        waiting.Close();
                    });
                });

                if (!isComlete)
                {
                    waiting.Run(null, "Идет загрузка интернет-пакета...");
                }
            }
            else
            {
                RefreshFullPackageState();
            }
        }    

        /// <summary>
        /// Lets the operator pick the exam working folder. The dialog starts at the current folder
        /// or at the newest exam's non-empty folder. The choice must be on a fixed drive and
        /// contain no Cyrillic characters. The previous exam folder is deleted, and a subfolder
        /// named by the exam date in yyyy.MM.dd form is recreated empty.
        /// </summary>
        private void SetWorkingDirectory()
        {
	        var ei = Events.GetAuditoriumInfo();

            var path = ei.WorkingDir;
            if (string.IsNullOrEmpty(path))
            {
                // Exams are sorted by date, so LastOrDefault takes the newest one that has a
                // folder set.
                var exam = Events.GetAllExamsInfo().OrderBy(e => e.Date).LastOrDefault(e => !string.IsNullOrEmpty(e.WorkingDir));
                if (exam != null) path = exam.WorkingDir;
            }

            using (var dlg = new VistaFolderBrowserDialog { SelectedPath = path })
            {
                if (dlg.ShowDialog(CurrentView) == DialogResult.OK)
                {
                    try
                    {
                        var selectedPath = dlg.SelectedPath;
                        var drive = new DriveInfo(selectedPath);
                        // Any drive type other than Fixed, such as removable media, is refused
                        // with a message.
                        if (drive.DriveType != DriveType.Fixed)
                            throw new InvalidOperationException("Рабочая папка экзамена должна находиться на локальном диске");

                        if (Regex.IsMatch(selectedPath, @"[\p{IsCyrillic}]"))
                            throw new Exception("Наименование и путь к папке не должны содержать русские символы");

                        // The dated subfolder under the chosen root, for example
                        // <root>\yyyy.MM.dd, is where the exam works.
                        var partPath = Path.Combine(selectedPath, $"{ei.ExamDateDate:yyyy.MM.dd}");

                        try
                        {
                            // The folder from the previous setting is deleted with its contents
                            // before the new one is made. A failure is logged and reported with a
                            // short message.
                            var dir = ei.GetExamWorkingDirectory();
                            if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                                Directory.Delete(dir, true);
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e, true);
                            throw new Exception("Не удалось удалить старую рабочую папку. Подробности в логе");
                        }

                        try
                        {
                            // A folder already at the new location is deleted and recreated, so on
                            // success the working folder starts empty.
                            if (Directory.Exists(partPath))
                                Directory.Delete(partPath, true);
                            Directory.CreateDirectory(partPath);
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e, true);
                            throw new Exception("Не удалось создать рабочую папку. Подробности в логе");
                        }

                        // WorkingDir stores the chosen root, not the dated subfolder.
                        ei.WorkingDir = dlg.SelectedPath;
					    ei.IsPassport = false;
                        // Changing the folder, whether it succeeds or fails, resets the passport
                        // and the test-EVVETIA-display confirmations. The test display must then be
                        // repeated.
                        ei.TestEvvetiaShow = false;
                        ei.TestEvvetiaShowAllPages = false;
                        Events.SaveAuditoriumInfo(ei, true);

                        View.SetWorkingDirectoryState(true, "Рабочая папка экзамена: " + partPath);
                    }
                    catch (Exception e)
                    {
                        // On any failure the folder setting is cleared and the exception message
                        // is shown on the view.
                        ei.WorkingDir = null;
                        ei.IsPassport = false;
                        ei.TestEvvetiaShow = false;
                        ei.TestEvvetiaShowAllPages = false;
                        Events.SaveAuditoriumInfo(ei, true);
                        View.SetWorkingDirectoryState(false, e.Message);
                    }
                    finally
                    {
                        // The view re-reads both flags whether or not the change succeeded.
                        View.RefreshEvvetiaShowCheck(ei.TestEvvetiaShow);
                        View.RefreshStatePassport();
                    }
                }
            }
        }

        /// <summary>
        /// Good only when a package is recorded, its file exists and CheckFullPackage passes. Bad
        /// names the file that CheckFullPackage reports. Otherwise a warning asks for a load.
        /// DisplayStep calls this on a pool task.
        /// </summary>
        private void RefreshFullPackageState()
        {
            var ei = Events.GetAuditoriumInfo();
			var _fullPackage = FullPackageManager.GetFullPackage(ei);
            if (ei.FullPackage != null && File.Exists(_fullPackage))
            {
                string fileName;

                if (FullPackageManager.CheckFullPackage(ei, out fileName))
                {
                    View.SwitchFullPackageToState(ImageType.Good, string.Format("Интернет-пакет загружен: {0}", ei.FullPackage.FullPackageFileName));
                }
                else
                {
                    View.SwitchFullPackageToState(ImageType.Bad, string.Format("Интернет-пакет не загружен: {0}. Файл интернет-пакета поврежден.", Path.GetFileName(fileName)));
                }
            }
            else
            {
                View.SwitchFullPackageToState(ImageType.Warning, "Загрузите полученный интернет-пакет");
            }
        }

        private void ViewOnAudioDeviceSetup()
        {
        }

        private void View_OnShowDemo()
        {
            ToStep(typeof(DemoEvvetiaPreparePresenter));
        }

        /// <summary>
        /// Rebuilds every status on the view each time the step opens. The internet-package check
        /// runs on a pool task after a "reading" placeholder is shown. The EVVETIA status is
        /// refreshed only when the source is not the internet.
        /// </summary>
        public override void DisplayStep()
        {
			base.DisplayStep();
			_stopTimer = false;

			View.SetStepCompleted(View.ValidateForm(false));

			View.RefreshAllStates();

			var model = Events.GetAuditoriumInfo();

			View.SetActivationCode(model.ActivationCode);



			RefreshEvvetiaShowCheck();


			RefreshSystemDateState();

			View.SwitchFullPackageToState(ImageType.Find, "Чтение интернет-пакета...");
			Task.Run(() => RefreshFullPackageState());

			View.SetCdRomEnable(Events.IsCd());
			View.SetFullPackageEnable(Events.IsInternet());
			// Package loading depends on the source: internet enables the full-package load, and
			// any other source enables the EVVETIA load.
			View.SetLoadKimsEnable(!Events.IsInternet());

			View.RefreshTokenState();

			RefreshCertPackageState();

			var info = model;

			if(!Events.IsInternet())
				RefreshPackageState();

			if (string.IsNullOrEmpty(info.WorkingDir))
			{
				View.SetWorkingDirectoryState(null, null);
			}
			else
			{
                var partPath = Path.Combine(info.WorkingDir, $"{info.ExamDateDate:yyyy.MM.dd}");


				// Only the existence of the dated subfolder is checked. A missing subfolder asks
				// for the folder setup to be done again.
				if (!Directory.Exists(partPath))
				{
					View.SetWorkingDirectoryState(false, "Рабочая папка " + partPath + " не существует.\n Выполните настройку рабочей папки заново.");
				}
				else
				{
					View.SetWorkingDirectoryState(true, "Рабочая папка: " + partPath);
				}
			}
            View.SetSoftwareRegisterd(model.SoftwareRegisterd);
        }

        /// <summary>
        /// Stops the ticker in either case. Going back is refused, with a warning, when there is no
        /// auditorium info, which the message treats as the exam having already started.
        /// </summary>
        public override bool TryToBack()
        {
            _stopTimer = true;
            var ei = Events.GetAuditoriumInfo();

            if (ei == null)
            {
                MessageBox.Show(CurrentView, "Невозможно перейти на данную страницу, так как экзамен на станции уже начался.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ei != null;
        }

        /// <summary>
        /// The ticker is stopped only when the form validates and the step is left.
        /// </summary>
        public override bool TryToNext()
        {
            var result = View.ValidateForm(true);
            if (result)
                _stopTimer = true;
            return result;
        }

        /// <summary>
        /// Runs on the pool task from the constructor. Each pass updates the view, then waits up to
        /// one second, or less if the handle is signalled. The loop ends once _stopTimer is seen as
        /// true.
        /// </summary>
        public void RunTicker()
        {
            while (!_stopTimer)
            {
                View.RunTicker();
                _waitHandler.WaitEvent(TimeSpan.FromSeconds(1));
            }
        }

        private void RefreshEvvetiaShowCheck()
        {
            View.RefreshEvvetiaShowCheck(Events.GetAuditoriumInfo().TestEvvetiaShow);
        }

        /// <summary>
        /// Lists the drives on a pool thread, then passes the list and the recomputed completion to
        /// the view from that thread.
        /// </summary>
        private void RefreshCdRomState()
        {
            TaskPool.WorkItem(() =>
                                  {
                                      var cdList = CdRomService.GetCdRomes(true);
                                      View.RefreshCdRomState(cdList);
                                      View.SetStepCompleted(View.ValidateForm(false));
                                  });
        }

        /// <summary>
        /// Copies zip archives that match the region, subject and exam date from a chosen folder
        /// into %AppData%\EvvetiaSource and records their names in LoadedEvvetia. No match clears
        /// LoadedEvvetia. Cancelling the folder dialog reports failure with a null message.
        /// </summary>
        private void CopyEvvetiaArchive(DateTime examDate, Subject exam, int? regionCode)
        {
            string sourceEvvetiaDir = string.Empty;

            var dlg = new FolderBrowserDialog();
            dlg.Description = "Выберите папку с архивами КИМ";
            dlg.ShowNewFolderButton = false;
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                sourceEvvetiaDir = dlg.SelectedPath;

                Task.Factory.StartNew(() =>
                {
                    // The pattern is a two-digit region, the subject code and the date as
                    // yyyyMMdd. For example, region 5 and subject code 7 give 05_7_yyyyMMdd.zip.
                    // Without a region, the '*' wildcard matches every region.
                    var fileName = string.Format("{0}_{1}_{2:yyyyMMdd}.zip", regionCode.HasValue ? $"{regionCode:00}" : "*", exam.SubjectCode, examDate);

                    // Only the top level of the chosen folder is searched.
                    var filesToCopy = Directory.GetFiles(sourceEvvetiaDir, fileName, SearchOption.TopDirectoryOnly);
                    if (filesToCopy.Any())
                    {
                        var evvetiaDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvvetiaSource");
                        if (!Directory.Exists(evvetiaDir))
                            Directory.CreateDirectory(evvetiaDir);

                        var fileNames = new List<string>();
                        foreach (var file in filesToCopy)
                        {
                            var source = Path.GetFileName(file);
                            // Copies into %AppData%\\EvvetiaSource, overwriting files of the same
                            // name.
                            File.Copy(file, Path.Combine(evvetiaDir, source), true);
                            fileNames.Add(source);
                        }

                        var ei = Events.GetAuditoriumInfo();
                        ei.LoadedEvvetia = fileNames;
                        Events.SaveAuditoriumInfo(ei, true);

                        View.OnEvvetiaCopyCompleted(string.Format("Загрузка КИМ {0} завершена", string.Join(", ", fileNames)), true);
                    }
                    else
                    {
                        var ei = Events.GetAuditoriumInfo();
                        ei.LoadedEvvetia = null;
                        Events.SaveAuditoriumInfo(ei, true);

                        var errMessage = string.Format("Не удалось найти КИМ для: регион - {0}, предмет - {1}, дата - {2:dd.MM.yyyy} в директории {3}.", regionCode.HasValue ? regionCode.ToString() : "Все", exam.SubjectName, examDate, sourceEvvetiaDir);
                        View.OnEvvetiaCopyCompleted(errMessage, false);
                    }

                    View.SetStepCompleted(View.ValidateForm(false));
                });
            }
            else
            {
                View.OnEvvetiaCopyCompleted(null, false);
            }
        }

        private void ViewOnOnCheckCdRom()
        {
        }

        /// <summary>
        /// Shows the login form on the UI thread and passes its state to the token handler. Any
        /// exception is logged through LoggerState, and the token state on the view is refreshed in
        /// every case.
        /// </summary>
        private void ViewOnOnTestCrypto()
        {
	        try
	        {
		        var result = CurrentView.DoInvokeReturn(() =>
		                                                {
			                                                return _logInFormService.ShowDialog(false, CurrentView.Handle, true);
		                                                });

		        _cryptoService_TryInitializeTokenContext(result.State);
	        }
	        catch (Exception e)
	        {
	            _logger.LoggerState(e);
	        }
	        finally
	        {
		        View.RefreshTokenState();
	        }
        }

        private void ViewOnStoreActivationCode(string path)
        {
            Evvetia.Common.AutofacImpl.AutofacBuilder.Get<IActivationCodeImpl>().StoreActivationCode(path);
        }

        /// <summary>
        /// The new code is shown, saved into the auditorium info, then journaled as a pool work
        /// item.
        /// </summary>
        private void ViewOnGenerateActivationCode()
        {
            string code = Evvetia.Common.AutofacImpl.AutofacBuilder.Get<IActivationCodeImpl>().GenerateActivationCode();

            var model = Events.GetAuditoriumInfo();

            model.ActivationCode = code;
            View.SetActivationCode(code);

            Events.SaveAuditoriumInfo(model, true);

            TaskPool.WorkItem(() => Datasource.SaveJournal(ActionEnum.ChangeExamCode.Set($"Изменен код активации экзамена {code}")));
        }

        /// <summary>
        /// Derives a short code from the auditorium code. Each byte b of its binary form becomes (b
        /// + n)^n times the assembly's major version, where n is the byte count. The decimal parts
        /// are joined and cut to their first four characters, so they must total at least four. For
        /// example, an int code 1 on a little-endian machine with major version 1 gives bytes
        /// 1,0,0,0, parts 625,256,256,256 and the result "6252". Returns an empty string when there
        /// is no auditorium info.
        /// </summary>
        public static string GenerateCodeExam()
        {
            var infoExams = Events.GetAuditoriumInfo();
            if (Evvetia.Extension.MonadicExtensions.Null(infoExams))
                return String.Empty;

            var ar = BitConverter.GetBytes(infoExams.AuditoriumInfo.AuditoriumCode);
            var sb = new StringBuilder();
            foreach (var portion in ar)
            {
                var value = Convert.ToInt64(portion);
                value += ar.Length;
                value = Convert.ToInt64(Math.Pow(value, ar.Length)) * Assembly.GetExecutingAssembly().GetName().Version.Major;
                sb.Append(value);
            }
            return sb.ToString().Substring(0, 4);
        }

    }
}
