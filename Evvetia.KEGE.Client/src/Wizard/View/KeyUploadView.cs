/*
 * Drives the wizard page where the operator loads the key for exam materials and, on a reserve
 * station, sets the auditorium number. The file button checks the exam package through
 * Processor.RunProcess, then deserializes the chosen file and hands it to
 * AppConfigContainer.SetKey. The password link clears the key, checks the package on a Task.Run
 * thread and passes the file bytes to the OnCheckPassword subscriber. Results appear as rows in
 * _flpMain, and EndProcess re-enables the button and redraws status through
 * RefreshKeyUploadStatus, which also marks the step completed from ValidateForm. A static flag set
 * on a failed package check makes the next redraw skip once, so the failure row stays on screen.
 */
namespace Evvetia.KEGE.Client.Wizard.View
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using CommonServiceLocator;
    using Files.Core;
    using global::Evvetia.Common.Extensions;
    using global::Evvetia.KEGE.Client.Common;
    using global::Evvetia.Creator.FullPackages;
    using global::Evvetia.Entities.Packages;
    using global::Evvetia.KEGE.Client.Core.Common;
    using global::Evvetia.Kege.Datasource.Data;
    using global::Evvetia.Integrations.CheckRules;
    using global::Evvetia.KEGE.Client.Core.Loggers;
    using global::Evvetia.KEGE.Client.Services;
    using global::Evvetia.KEGE.Client.Wizard.Base;
    using global::Evvetia.KEGE.Client.Wizard.Enum;
    using global::Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
    using global::Evvetia.Common.AutofacImpl;
    using global::Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
    using global::Evvetia.Crypto.Interfaces;
    using global::Evvetia.ValidationMessage;
    using global::Evvetia.ValidationMessage.Enums;
    using global::Ookii.Dialogs.WinForms;
    using Serializer.Serializer;

    public partial class KeyUploadView : WizardViewBase, IKeyUploadView, IAutoRegystry<IKeyUploadView>
    {
        private string _keyFileName;
        /// <summary>
        /// One-shot flag shared by all instances: IsFullPackageOk sets it when the package is
        /// damaged, and RefreshKeyUploadStatus resets it and returns without redrawing, so the red
        /// package error is not replaced by the generic key status.
        /// </summary>
        private static bool _noRefreshKeyStatus = false;

        /// <summary>
        /// A single dialog instance is reused on every click; EnumExtensions.PrepareToKeyLoad
        /// configures it before each display.
        /// </summary>
        private VistaOpenFileDialog openFileDialog = new VistaOpenFileDialog();

        /// <summary>
        /// Receives the password-key file bytes and full path; a non-null result is drawn as
        /// failure rows, and a null result draws nothing here.
        /// </summary>
        public event Func<byte[], string, EvvetiaValidatorMessage> OnCheckPassword;
        /// <summary>
        /// Initialized with empty lambdas so Upload can call Invoke directly even when nothing has
        /// subscribed.
        /// </summary>
        public event Action<int> OnAuditoriumCodeChanged = (a) => { };
        public event Action Next = () => { };

        public KeyUploadView()
        {
            InitializeComponent();
        }

        public override bool ValidateForm(bool showMessages)
        {
            // Both problems are collected before reporting, e.g. an unloaded key and code 0 give
            // the header plus two lines. Only KeyLoadStatus.Unloaded fails the key check, so
            // Loaded and LoadedToPassword both pass.
            var messages = new StringBuilder();
            if (AppConfigContainer.IsKeyToDecryptEvvetiaLoad() == KeyLoadStatus.Unloaded)
            {
                messages.Append("Необходимо загрузить ключ доступа к ЭМ\n");
            }

            // GetAuditoriumCode returns 0 when there is no exam or auditorium info, so missing
            // info counts as an unset number.
            if (GetAuditoriumCode() <= 0)
            {
                messages.Append("Необходимо указать № аудитории\n");
            }

            if (messages.Length > 0)
            {
                messages.Insert(0, "Не все действия выполнены:\n\n");

                // With showMessages false the method only reports the result, as
                // RefreshKeyUploadStatus uses it to set step completion.
                if (showMessages)
                {
                    MessageBox.Show(this, messages.ToString(), "Ошибка заполнения формы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return false;
            }

            return true;
        }

        private void btn_KeyUpload_Click(object sender, EventArgs e)
        {
            this.Logger.Info(@"Начало загрузки ключа ");

            EnumExtensions.PrepareToKeyLoad(openFileDialog);

            this.Logger.Info(@"Получение списка дисков для загрузки ключа");
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Disabled for the duration of the process; EndProcess turns it back on.
                btn_KeyUpload.Enabled = false;
                 
                Processor.RunProcess(
                    () =>
                        {
                            // The package must pass its check before the key file is read;
                            // otherwise the process is broken off and the failure row from
                            // IsFullPackageOk remains.
                            if (IsFullPackageOk(isLoadKey: true))
                            {
                                Upload(openFileDialog.FileName);
                            }
                            else
                            {
                                Processor.BreakProcess();
                            }
                        });
            }
        }

        private bool IsFullPackageOk(bool isLoadKey = true)
        {
            // isLoadKey only changes the message wording: false appends the password suffix to the
            // failure text.
            var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
            var strMessageForUser = isLoadKey ? "" : " по паролю";
            // In internet mode the full package is read only when no reserve package is set; with
            // a reserve package the method falls through to true.
            if (Core.Loggers.Events.IsInternet())
            {
                this.DoInvoke(
                            () =>
                                {
                                    _flpMain.Controls.Clear();
                                    _flpMain.Controls.Add(UIUtility.CreateRowItem("Чтение интернет-пакета...", Color.Black, ImageType.Find));
                                });

                FullPackageMetadata fullPackageMetadata = null;
                if (examInfo.ReservePackage == null)
                {
                    var fullPackageCreator = ServiceLocator.Current.GetInstance<IFullPackageCreator>();
                    // The stream is closed by the using block before the result is inspected;
                    // metadata is read with hash checking on (IgnoreHash = false), and a null
                    // result is treated as a damaged file.
                    using (var s = new FileStream(FullPackageManager.GetFullPackage(examInfo), FileMode.Open, FileAccess.Read))
                    {
                        fullPackageMetadata = fullPackageCreator.ReadFullPackageMetadata(s, new FullPackageMetadataValidator { IgnoreHash = false });
                    }
 
                    if (fullPackageMetadata == null)
                    {
                        this.DoInvoke(
                            () =>
                            {
                                _flpMain.Controls.Clear();
                                _flpMain.Controls.Add(UIUtility.CreateRowItem($"Внимание! Невозможно выполнить загрузку ключа{strMessageForUser}, так как файл интернет-пакета поврежден. Перейдите на страницу технической подготовки и повторите загрузку интернет-пакета.", Color.Red, ImageType.Bad));
                            });
                        // Keeps this row visible through the next RefreshKeyUploadStatus.
                        _noRefreshKeyStatus = true;
                        return false;
                    }
                }
            }
            else
            {
                // Outside internet mode the CD package is checked only when one is set; a null
                // Package returns true.
                if (examInfo.Package != null && !PackageManager.CheckCdPack(examInfo.Package))
                {
                    this.DoInvoke(
                        () =>
                            {
                                _flpMain.Controls.Clear();
                                _flpMain.Controls.Add(UIUtility.CreateRowItem($"Внимание! Невозможно выполнить загрузку ключа{strMessageForUser}, так как КИМ повреждены. Перейдите на страницу технической подготовки и повторите загрузку КИМ.", Color.Red, ImageType.Bad));
                            });
                    _noRefreshKeyStatus = true;
                    return false;
                }
            }

            return true;
        }

        private void Upload(string fileName)
        {
            this.Logger.Info($@"Загрузка ключа по пути {fileName}");
            // The first block clears the panel and stored errors and shows a progress row before
            // the key is read in the second block.
            this.DoInvoke(() =>
                {
                    _flpMain.Controls.Clear();
                    AppConfigContainer.ClearError();
                    _flpMain.Controls.Add(UIUtility.CreateRowItem("Загрузка ключа ...", Color.Black, ImageType.Find));
                });

            this.DoInvoke(() =>
                {
                    try
                    {
                        this.Logger.Info(@"Начало перезаписи ключа");
                        // The whole file is read into memory and deserialized as
                        // KeyExchangeMetadata; any exception from reading, deserializing or SetKey
                        // lands in the catch below.
                        var keyExchangeMetadata = ServiceLocator.Current.GetInstance<IBSerializer>().Deserialize<KeyExchangeMetadata>(File.ReadAllBytes(fileName));
                        if (AppConfigContainer.SetKey(keyExchangeMetadata, fileName, true))
                        {
                            var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
                            // After a successful load the auditorium number from exam info
                            // overwrites the text box only when it differs, and subscribers are
                            // told of the new value.
                            if (examInfo != null &&
                                tb_AuditoriumCode.Value != examInfo.AuditoriumInfo.AuditoriumCode)
                            {
                                tb_AuditoriumCode.Value = examInfo.AuditoriumInfo.AuditoriumCode; 

                                OnAuditoriumCodeChanged.Invoke(tb_AuditoriumCode.Value);
                            }
                        }
                        else
                        {
                            // A false result from SetKey is only logged; the visible status comes
                            // from the refresh that EndProcess runs.
                            this.Logger.LoggerState(this, $"AppConfigContainer.SetKey(File.ReadAllBytes({fileName}), {fileName})", false, $"Ошибка загрузки ключа доступа к ЭМ.");
                        }
                    }
                    catch (Exception)
                    {
                        // Records validation message 101 in the container's error list and saves a
                        // null key container under the file name, so the next refresh shows the
                        // key as not loaded with that error.
                        AppConfigContainer.SetError(EvvetiaValidatorMessage.GetByCode(101));
                        Core.Loggers.Events.SaveSymmetricKeyContainer(null, fileName);
                    }
                });

            // Runs after either outcome so the text box and its label match the new key status.
            RefreshEnableAuditoriumCode();
        }

        /// <summary>
        /// Отобразить сообщение
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="stResult">Result result</param>
        public void KeyUploadStatus(string message, CheckRuleResult stResult)
        {
            // Appends a row without clearing earlier ones, so status lines accumulate until
            // something clears the panel.
            this.DoInvoke(() =>
            {
                FillStatusPanel(message, stResult);
            });
        }

        public event Action<string> CheckKey;
        public event Action<string, IntPtr?> LoadPasswordKey;

        /// <summary>
        /// Установит текущее действие
        /// </summary>
        /// <param name="rules">Rule</param>
        public void ShowCurrentRule(KeyCheckRules rules)
        {
            this.DoInvoke(() =>
            {
                // The rule's enum name is shown as the text with the Info result.
                FillStatusPanel(rules.ToString(), CheckRuleResult.Info);
            });
        }

        /// <summary>
        /// Аварийный выход при ошибке загрузки
        /// </summary>
        /// <param name="message">Сообщение о ошибке</param>
        public void FatalRule(string message)
        {
            this.DoInvoke(() =>
            {
                FillStatusPanel(message, CheckRuleResult.Fatal);
            });
        }

        /// <summary>
        /// Uses the UIUtility overload that takes the CheckRuleResult directly, with null as the
        /// third argument; callers wrap it in DoInvoke.
        /// </summary>
        private void FillStatusPanel(string message, CheckRuleResult stResult)
        {
            _flpMain.Controls.Add(UIUtility.CreateRowItem(message, stResult, null));
        }

        /// <summary>
        /// Сообение о неправильной версии и о том что её нужно обновить
        /// </summary>
        /// <param name="message">Текст сообщения</param>
        public void WarningRule(string message)
        {
            this.DoInvoke(() =>
            {
                // Appended as a Fatal row, the same way FatalRule does.
                FillStatusPanel(message, CheckRuleResult.Fatal);
            });
        }

        /// <summary>
        /// У нас некорректный ключ загрузки ключа
        /// </summary>
        /// <param name="message">Message</param>
        public void WronkKey(EvvetiaValidatorMessage message)
        {
            this.DoInvoke(() =>
            {
                // The validator message is shown through its ToString text as a Fatal row.
                FillStatusPanel(message.ToString(), CheckRuleResult.Fatal);
            });
        }

        /// <summary>
        /// Очищает статус строки
        /// </summary>
        public void ClearStatus()
        {
            _flpMain.Controls.Clear();
        }

        public void RefreshKeyUploadStatus()
        {
            // Consumes the one-shot flag: the first refresh after a package failure leaves the
            // panel untouched, and the next one redraws normally.
            if (_noRefreshKeyStatus)
            {
                _noRefreshKeyStatus = false;
                return;
            }

            this.DoInvoke(() =>
                {
                    // The key state is refreshed before the panel is cleared and rebuilt from it.
                    AppConfigContainer.RefreshKey();

                    _flpMain.Controls.Clear();

                    var messages = AppConfigContainer.GetErrors();
                    // An unloaded key with an empty file name adds no header row; only the error
                    // rows below are shown.
                    if (AppConfigContainer.IsKeyToDecryptEvvetiaLoad() == KeyLoadStatus.Unloaded &&
                        AppConfigContainer.GetKeyFileName().Length > 0)
                    {
                        var messageBody = string.Empty;
                        // Key metadata details are added only when some error is neither 101 nor
                        // 102, e.g. errors {101} give an empty body, while {101, 108} call
                        // GetMessageKeyMetadata(true).
                        if (messages.Any(x => x.MessageType != ValidatorMessageTypes.Validation101 &&
                                              x.MessageType != ValidatorMessageTypes.Validation102))
                        {
                            messageBody = UIUtility.GetMessageKeyMetadata(messages.Any(x => x.MessageType == ValidatorMessageTypes.Validation108));
                        }

                        _flpMain.Controls.Add(UIUtility.CreateRowItem($"Ключ доступа к ЭМ не загружен: {AppConfigContainer.GetKeyFileName()}{messageBody}", Color.Red, ImageType.Bad));
                    }
                    else if (AppConfigContainer.IsKeyToDecryptEvvetiaLoad() == KeyLoadStatus.Loaded)
                    {
                        _flpMain.Controls.Add(UIUtility.CreateRowItem($"Ключ доступа к ЭМ загружен: {AppConfigContainer.GetKeyFileName()}.{UIUtility.GetMessageKeyMetadata(addAuditorium: false)}", Color.Black, ImageType.Good));
                    }
                    else if (AppConfigContainer.IsKeyToDecryptEvvetiaLoad() == KeyLoadStatus.LoadedToPassword)
                    {
                        _flpMain.Controls.Add(UIUtility.CreateRowItem($"Ключ по паролю загружен: {AppConfigContainer.GetKeyFileName()}", Color.Black, ImageType.Good));
                    }

                    // Every stored error gets its own red row under the header, with the icon
                    // chosen from its CheckResult.
                    foreach (var t in messages)
                    {
                        _flpMain.Controls.Add(CreateRowItem(t.ToString(), Color.Red, t.CheckResult));
                    }

                    // Validation runs silently and its result marks whether the wizard step is
                    // completed.
                    SetStepCompleted(ValidateForm(false));
                });
        }

        /// <summary>Отключить сообщения о закрытии формы</summary>
        public override void StartProcess()
        {
            base.StartProcess();
            // The button stays off while any process runs, not only a key upload.
            btn_KeyUpload.Enabled = false;
        }

        /// <summary>Включить сообщения о закрытии формы</summary>
        public override void EndProcess()
        {
            base.EndProcess();
            // Re-enables the button and redraws status; this is how the outcome of Upload reaches
            // the screen.
            this.DoInvoke(() =>
                {
                    btn_KeyUpload.Enabled = true;
                });
            RefreshKeyUploadStatus();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Accepts only .dat files; the dialog is created per click, unlike the shared one used
            // by the file button.
            var fd = new VistaOpenFileDialog()
            {
                DefaultExt = ".dat",
                Filter = @"Ключ доступа к ЭМ (.dat)|*.dat"
            };
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The current key is cleared before the package check, so a failed check still
                // leaves no key loaded.
                AppConfigContainer.ClearKey();

                _flpMain.Controls.Clear();

                // The package check runs on a thread-pool thread; the file is opened and read
                // inside DoInvoke and passed to OnCheckPassword with its full path.
                Task.Run(() =>
                    {
                        if (IsFullPackageOk(isLoadKey: false))
                        {
                            this.DoInvoke(() =>
                                {
                                    var validatorResult = this.OnCheckPassword.Invoke(fd.OpenFile().ReadFully(), fd.FileName);
                                    if (validatorResult != null)
                                    {
                                        _flpMain.Controls.Clear();
                                        // Two red rows: the bare file name, then the validator
                                        // text, both with the icon taken from
                                        // validatorResult.CheckResult.
                                        _flpMain.Controls.Add(this.CreateRowItem($"Ключ доступа к ЭМ не загружен: {Path.GetFileName(fd.FileName)}", Color.Red, validatorResult.CheckResult));
                                        _flpMain.Controls.Add(this.CreateRowItem($"{validatorResult}", Color.Red, validatorResult.CheckResult));
                                    }
                                });
                        }
                        else
                        {
                            // On a package failure EndProcess re-enables the button; its refresh
                            // is skipped once because IsFullPackageOk set the flag.
                            EndProcess();
                        }
                    });
            }
        }

        public void RefreshEnableAuditoriumCode()
        {
            this.DoInvoke(() =>
                {
                    // The number is editable only for a password-loaded key; otherwise the label
                    // says the number comes from the key.
                    tb_AuditoriumCode.Enabled = AppConfigContainer.IsKeyToDecryptEvvetiaLoad() == KeyLoadStatus.LoadedToPassword;
                    lblAuditoriumText.Text = AppConfigContainer.IsKeyToDecryptEvvetiaLoad() == KeyLoadStatus.LoadedToPassword
                        ? @"Перед использованием резервной станции укажите № аудитории, в которой будет проведен экзамен:"
                        : @"Данной резервной станции будет присвоен № аудитории, для которой был сформирован ключ:";
                });
        }

        private void tb_AuditoriumCode_Validated(object sender, EventArgs e)
        {
            this.DoInvoke(() =>
                {
                    // Validated fires after focus leaves the box with accepted input and reports
                    // the box's current Value.
                    OnAuditoriumCodeChanged?.Invoke(tb_AuditoriumCode.Value);
                });
        }

        private Control CreateRowItem(string message, Color color, CheckRuleResult result)
        {
            // Fatal and any value not listed in the switch map to ImageType.Bad.
            var imageType = GetImageType(result);

            return UIUtility.CreateRowItem(message, color, imageType);
        }

        private static ImageType GetImageType(CheckRuleResult result)
        {
            var imageType = ImageType.Bad;
            switch (result)
            {
                case CheckRuleResult.Fatal:
                    imageType = ImageType.Bad;
                    break;
                case CheckRuleResult.Info:
                    imageType = ImageType.Info;
                    break;
                case CheckRuleResult.Warning:
                    imageType = ImageType.Warning;
                    break;
                case CheckRuleResult.OK:
                    imageType = ImageType.Good;
                    break;
            }

            return imageType;
        }

        /// <summary>
        /// Получение кода аудитории
        /// </summary>
        /// <returns>№ аудитории</returns>
        public int GetAuditoriumCode()
        {
            // A reserve station uses the typed value, any other station the code from exam info;
            // e.g. a reserve station with an empty box yields 0, which makes ValidateForm fail.
            var examInfo = Core.Loggers.Events.GetAuditoriumInfo();
            if (examInfo != null && examInfo.AuditoriumInfo != null)
            {
                return examInfo.AuditoriumInfo.IsReserve ? tb_AuditoriumCode.Value : examInfo.AuditoriumInfo.AuditoriumCode;
            }

            return 0;
        }

        /// <summary>
        /// Принудительное изменение кода аудитории
        /// </summary>
        /// <param name="examInfo">Информация об экзамене</param>
        public void RefreshAuditorium(ExamInfo examInfo)
        {
            this.DoInvoke(() =>
            {
                // The panel is shown only for reserve stations; the code is written as four
                // digits, e.g. 42 becomes "0042", matching the box's "0000" pattern and MaxLength
                // of 4.
                if (examInfo != null && examInfo.AuditoriumInfo != null && examInfo.AuditoriumInfo.IsReserve)
                {
                    pnlAuditorium.Visible = true;
                    tb_AuditoriumCode.Text = examInfo.AuditoriumInfo.AuditoriumCode.ToString("0000");
                }
                else
                {
                    pnlAuditorium.Visible = false;
                }
            });
        }

        /// <summary>
        /// Включает возможность редактирвания кода аудитории
        /// </summary>
        /// <param name="enable">true - можно редактировать аудиторию</param>
        public void SetAuditoriumEnable(bool enable)
        {
            this.DoInvoke(() =>
            {
                // Sets Enabled directly; RefreshEnableAuditoriumCode also sets it from key status,
                // and whichever runs last decides.
                tb_AuditoriumCode.Enabled = enable;
            });
        }

        /// <summary>
        /// Explicit interface member that forwards to the control's own Visible property.
        /// </summary>
        bool IWizardView.Visible
        {
            get
            {
                return this.Visible;
            }

            set
            {
                this.Visible = value;
            }
        }
    }
}
