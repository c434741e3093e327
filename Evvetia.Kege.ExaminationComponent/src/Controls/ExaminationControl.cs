/*
 * Runs one exam session: a PDF viewer showing the tasks, a question navigator, a one-line answer
 * box, a table answer grid and a countdown in minutes. InitView loads the variant into the viewer
 * and the ExaminationEvvetia presenter, builds the navigator buttons and starts the timer, and
 * InitializeAnswers then restores stored answers. A navigator click goes through ChangeQuestion,
 * which may ask about unsaved input, then View_SetActiveQuestion sets up the simple or table
 * answer area and fills it from the presenter's question record. Both answer kinds are saved
 * through View_SaveMatrixAnswer, which checks the input, stores it in the question record and
 * raises OnAnswerComitted. The _oldAnswer and _oldMatrixAnswer baselines, together with the save
 * buttons' text, hold the saved or unsaved state for the current question.
 */
using Evvetia.Common.Extensions;
using Evvetia.Extension;
using Evvetia.Integrations.Enums;
using Evvetia.Integrations.Events;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.Kege.ExaminationComponent.Extensions;
using Evvetia.Kege.ExaminationComponent.Logger;
using Evvetia.Kege.ExaminationComponent.Presenters;
using Ookii.Dialogs.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Files.Core;
using Evvetia.Kege.ExaminationComponent.Properties;
using Evvetia.PdfViewer;
using Evvetia.Integrations;
using Control = System.Windows.Forms.Control;

namespace Evvetia.Kege.ExaminationComponent.Controls
{
    public partial class ExaminationControl : UserControl
    {
        /// <summary>
        /// Raised by the close button. When nobody subscribes, the button shows a "not supported"
        /// message instead.
        /// </summary>
        public event Action OnCloseApplication;
        /// <summary>
        /// Raised after every accepted save, including saves of an empty answer, which carry an
        /// elapsed time of -1.
        /// </summary>
        public event Action<AnswerEventArgs> OnAnswerComitted;
        public event Action<AnswerEventArgs> OnAnswerDeletted;
        /// <summary>
        /// Receives the remaining minutes after each timer tick, counting down to zero or below.
        /// </summary>
        public event Action<int> OnTimerTick;

        /// <summary>
        /// Presenter that holds the variant and its Questions dictionary. Questions is keyed by
        /// question number, and the navigator's CurrentQuestionNumber indexes it throughout this
        /// class.
        /// </summary>
        private Presenters.ExaminationEvvetia ExaminationEvvetia
        {
            get;
            set;
        }

        /// <summary>
        /// Highest question number. LeftRightButtonsState disables the forward arrow when the
        /// navigator reaches it, and it is the divisor shown by the answer counter.
        /// </summary>
        private int _questionsCount;
        /// <summary>
        /// Text last loaded or saved for a simple task. СhangeQuestionConfirmed compares the text
        /// box against it to decide whether to ask before leaving.
        /// </summary>
        private string _oldAnswer;

        /// <summary>
        /// Table answer last loaded or saved, indexed [column, row] like ConvertMatrixAnswer. It
        /// serves as the baseline for the unsaved-change check on table tasks.
        /// </summary>
        private string[,] _oldMatrixAnswer;
        /// <summary>
        /// Variant accepted by InitData. InitView sets it to null first, so that InitData runs its
        /// full setup instead of only jumping to the info page.
        /// </summary>
        private IEvvetiaData _info;

        public event Action OnCloseExam;
        public event Action OnInstructionShow;
        /// <summary>
        /// Logging hook taking a level, a message, an optional exception and a flag. Every call is
        /// made through ?., so the control also works with no subscriber.
        /// </summary>
        public event Action<LoggerLevel, string, Exception, bool> Log;
        /// <summary>
        /// Host loader used when a EVVETIA file carries no inline data.
        /// </summary>
        public Func<int, Task<byte[]>> LoadAttachmentById;
        /// <summary>
        /// When set, attachments are written under this folder without asking the user; see
        /// GetWorkingDirectory.
        /// </summary>
        public string WorkingDir { get; set; }

        /// <summary>
        /// Added to the viewer's screen X to give the left bound handed to EnableResize for the
        /// table panel.
        /// </summary>
        private const int WIDTH_MARGIN = 20;
        /// <summary>
        /// Default width of the table panel. PrepareAreaForMatrixAnswer and EnableResize both use
        /// it.
        /// </summary>
        private const int WIDTH_DOCKPANEL = 385;

        /// <summary>
        /// Applies a variant's titles, counts and navigator buttons, then installs the resize
        /// message filter for the table panel. It is called from InitView after the presenter
        /// already holds the variant.
        /// </summary>
        private void InitData(IEvvetiaData info)
        {
            // The table toggle stays hidden until View_SetActiveQuestion shows it for a table
            // task.
            bt_TableModeControlled.Visible = false;
            if (info.IsDemoEvvetia)
            {
                _info = null;
            }
            LeftRightButtonsState(panelButtonScrollControl1.CurrentQuestionNumber);

            // When a variant is already held in _info, the setup below is skipped and the
            // navigator only moves to the info page. A demo variant clears _info above, so it
            // always gets the full setup.
            if (_info != null && _info.EvvetiaRegistration.EvvetiaNumber == _info.EvvetiaRegistration.EvvetiaNumber && _info.EvvetiaRegistration.RegistrationNumber == _info.EvvetiaRegistration.RegistrationNumber)
            {
                panelButtonScrollControl1.GoToInfoPage();
                return;
            }
            _info = info;
            label_EvvetiaNumber.Text = info.EvvetiaTitle;

            // Set before SetAnswerCounter so that the counter's divisor is the new task count.
            _questionsCount = info.TasksCount;
            // Rebuilds the navigator from info.Tasks(). This replaces the buttons that InitView
            // built from the presenter's questions a moment earlier.
            panelButtonScrollControl1.GenerateQuestionButtons(info.Tasks());
            SetAnswerCounter(info.AnswerCount);
            button_PretermExit.Text = info.FinishViewText;
            panelButtonScrollControl1.SetButtonState(null);

            // The old filter is removed before a new one is added, so repeated initialisation
            // leaves at most one resize filter registered with the application.
            if (filter != null)
            {
                Application.RemoveMessageFilter(filter);
            }

            // The bound comes from the viewer's position on screen at this moment. For example, a
            // viewer whose client area starts at screen X 140 gives a bound of 160.
            filter = pn_DockPanel.EnableResize(pn_Sizer, pdfViewer1.RectangleToScreen(pdfViewer1.ClientRectangle).X + WIDTH_MARGIN, WIDTH_DOCKPANEL);
            Application.AddMessageFilter(filter);
        }

        /// <summary>
        /// Starts with an empty handler, so it is never null. It receives 0 for the instruction
        /// page and the question number for a task.
        /// </summary>
        public event Action<int> SetActiveQuestion = a => { };

        /// <summary>
        /// Message filter returned by EnableResize for resizing the table panel. It is kept so that
        /// InitData can unregister it before adding a new one.
        /// </summary>
        private IMessageFilter filter;

        public ExaminationControl()
        {
            InitializeComponent();
            ExaminationEvvetia = new ExaminationEvvetia();

            // Every navigator click passes through ChangeQuestion, which can cancel the move.
            panelButtonScrollControl1.OnQuestionClick += ChangeQuestion;
            // The grid gets a context menu with one "paste" item. The grid's own OnPastClick event
            // leads to the same handler, so both routes share its checks.
            var buttonsContextMenutStrip = new ContextMenuStrip();
            var pastclick = new ToolStripMenuItem("Вставить");
            pastclick.Click += button_PasteMatrix_Click;
            buttonsContextMenutStrip.Items.AddRange(new[] { pastclick });
            dataGrid_MatrixAnswer.ContextMenuStrip = buttonsContextMenutStrip;
            dataGrid_MatrixAnswer.OnPastClick += () => { button_PasteMatrix_Click(this, EventArgs.Empty); };

            scaleGroupControl1.OnRefresh += ScaleGroupControl1_OnRefresh; ;
            scaleGroupControl1.OnScaleUp += ScaleGroupControl1_OnScaleUp; ;
            scaleGroupControl1.OnScaleDown += ScaleGroupControl1_OnScaleDown; ;
            // After the viewer resets the zoom, the reported value is pushed to the zoom display.
            // The update goes through DoInvoke, and the value is logged.
            pdfViewer1.OnRefreshComplete += (zoomValue) =>
            {
                this.DoInvoke(()=> { scaleGroupControl1.SetZoomValue(zoomValue); });
                Log?.Invoke(LoggerLevel.Info, $"Завершение установки масштаба по умолчанию, текущее значение {pdfViewer1.ZoomValueDisplay() / 100:p}", null, false);
            };
            Log?.Invoke(LoggerLevel.Info, $"Конструктор компоненты", null, false);
            // Reading Handle forces the control's window handle to be created, so that the viewer
            // has a target for its redirected hot keys.
            pdfViewer1.RedirecthotKeyTo(this.Handle);
        }

        /// <summary>
        /// The viewer applies the zoom step and returns the new value. That value is shown as is,
        /// so the display always matches what the viewer applied.
        /// </summary>
        private void ScaleGroupControl1_OnScaleDown(ZoomArgument arg)
        {
            var valueOld = pdfViewer1.ZoomValueDisplay();
            var valueNew = pdfViewer1.SetZoomIncrement(arg);
            scaleGroupControl1.SetZoomValue(valueNew);
            Log?.Invoke(LoggerLevel.Info, $"Уменьшение масштаба с {valueOld:p} до {valueNew:p}", null, false);
        }

        private void ScaleGroupControl1_OnScaleUp(ZoomArgument arg)
        {
            var valueOld = pdfViewer1.ZoomValueDisplay();
            var valueNew = pdfViewer1.SetZoomIncrement(arg);
            scaleGroupControl1.SetZoomValue(valueNew);
            Log?.Invoke(LoggerLevel.Info, $"Увеличение масштаба с {valueOld:p} до {valueNew:p}", null, false);
        }

        /// <summary>
        /// Resets the viewer to its default zoom. ZoomValueDisplay gives a percentage, so it is
        /// divided by 100 for the display: 150 becomes 1.5, which the p format in the log shows as
        /// "150 %".
        /// </summary>
        private void ScaleGroupControl1_OnRefresh()
        {
            Log?.Invoke(LoggerLevel.Info, $"Начало установки масштаба по умолчанию {pdfViewer1.ZoomValueDisplay() / 100:p}", null, false);
            pdfViewer1.RefreshClick();
            scaleGroupControl1.SetZoomValue((float)pdfViewer1.ZoomValueDisplay()/100);
        }

        /// <summary>
        /// Logs the text before showing a modal warning box, so the log keeps a record of each
        /// message the user saw.
        /// </summary>
        internal void ShowMessage(string s)
        {
            Log?.Invoke(LoggerLevel.Info, "Вывод сообщения: " + Environment.NewLine + s, null, true);
            MessageBox.Show(s, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        internal void SetAnsweredState()
        {
            panelButtonScrollControl1.AnswerFlag(true);
        }

        internal void SetUnansweredState()
        {
            panelButtonScrollControl1.AnswerFlag(false);
        }

        /// <summary>
        /// Shows a PDF page with no answer area, table or attachments, then raises
        /// OnInstructionShow.
        /// </summary>
        internal void ShowInfoPage(int pdfPageNumber)
        {
            ClearAttachmentPanel();
            pdfViewer1.CurrentPage = pdfPageNumber;
            panel_Answer.Visible = false;
            pn_DockPanel.Visible = false;
            LeftRightButtonsState(panelButtonScrollControl1.CurrentQuestionNumber);
            Log?.Invoke(LoggerLevel.Info, $"ShowInfoPage: Переход к инструкции, страница pdf №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
            OnInstructionShow?.Invoke();
        }

        /// <summary>
        /// Handler for navigator clicks. Setting arg.Cancel tells the navigator to stay on the
        /// previous question when the user declines to leave unsaved input.
        /// </summary>
        private void ChangeQuestion(int q, ButtonClickArg arg)
        {
            if (!СhangeQuestionConfirmed(arg.PreviosQuestionNumber))
            {
                Log?.Invoke(LoggerLevel.Info, $"Отмена пользователем перехода с задания №{arg.PreviosQuestionNumber}", null, false);
                arg.Cancel = true;
                return;
            }
            // When the selected page is 0, the answer panel is turned back on. ShowPageNumber
            // hides it again when the target is the instruction.
            if (panelButtonScrollControl1.PdfPageNumberSelected == 0)
            {//Отобразить панельку ответа всегда, если только что перешли на инструкцию
                panel_Answer.Visible = true;
            }
            ShowPageNumber(q, arg.PreviosQuestionNumber);
        }

        /// <summary>
        /// The first parameter is the PDF page to show. The second is the question being left, and
        /// it is used only in the range check and the log.
        /// </summary>
        private void ShowPageNumber(int pdfPageNumber, int questionnumber)
        {
            ClearQuestionArea();
            LeftRightButtonsState(panelButtonScrollControl1.CurrentQuestionNumber);
            // Instruction branch: shows only the page, hides every answer surface and reports
            // question 0 to SetActiveQuestion subscribers.
            if (panelButtonScrollControl1.IsInstruction)
            {//Если перешли к инструкции, надо показать только страницу с инструкцией и скрыть панельку ответа
                Log?.Invoke(LoggerLevel.Info, $"Переход к инструкции, страница pdf №{pdfPageNumber}", null, false);
                pn_DockPanel.Visible = false;
                panel_Answer.Visible = false;
                bt_TableModeControlled.Visible = false;
                ShowPage(pdfPageNumber);
                SetActiveQuestion?.Invoke(0);
                return;
            }
            // A task is shown only for a positive page and a departing question within the task
            // count. Any other combination clears the attachments and updates the arrows, but
            // shows nothing new.
            if (pdfPageNumber > 0 && questionnumber <= _questionsCount)
            {
                Log?.Invoke(LoggerLevel.Info, $"Переход с задания №{questionnumber} к заданию №{panelButtonScrollControl1.CurrentQuestionNumber}, страница pdf №{pdfPageNumber}", null, false);

                View_SetActiveQuestion();

                SetActiveQuestion?.Invoke(panelButtonScrollControl1.CurrentQuestionNumber);
            }
        }

        /// <summary>
        /// Returns true when leaving the given question loses nothing. Question 0, the instruction,
        /// always passes. Otherwise the input must already carry the saved label or match the
        /// stored baseline, and if neither holds the user chooses in a Yes/No box.
        /// </summary>
        private bool СhangeQuestionConfirmed(int currentquestion)
        {
            if (currentquestion == 0)
                return true;
            var irecord = ExaminationEvvetia.Questions[currentquestion];
            if (irecord.AnswerType == AnswerType.Simple)
            {//Если задание с обычным текстбоксом, и перешли к другому номеру
                // The button text "Ответ сохранён" doubles as the saved flag. FillAnswer,
                // BtnSaveComplete and the key handler keep it in step with the input.
                if (button_SaveAnswer.Text == "Ответ сохранён" || AnswerIsEquals(_oldAnswer, textBox_Answer.Text))
                    return true;
            }
            else
            {//Если задание с табличным вводом, и перешли к другому номеру
                if (button_SaveMatrixAnswer.Text == "Ответ сохранён" || AnswerIsEquals(_oldMatrixAnswer, ConvertMatrixAnswer()))
                    return true;
            }
            var message = "Для текущего задания не сохранен введенный ответ.\n\rВы уверены, что хотите перейти к другому заданию?";
            Log?.Invoke(LoggerLevel.Info, message, null, false);
            return MessageBox.Show(message, "Ответ не сохранен", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        /// <summary>
        /// Treats null and the empty string as the same answer. Any other pair must match exactly,
        /// case included.
        /// </summary>
        private bool AnswerIsEquals(string old, string current)
        {
            if (string.IsNullOrEmpty(old) && string.IsNullOrEmpty(current))
            {
                return true;
            }
            return string.Equals(old, current);
        }

        /// <summary>
        /// Compares cell by cell over the old table's bounds, treating null and empty cells as
        /// equal. For example, {"", null} and {null, ""} compare equal, while {"1"} and {"01"} do
        /// not. Two null tables are equal, and a table against null is not.
        /// </summary>
        private bool AnswerIsEquals(string[,] old, string[,] current)
        {
            if (old == null && current == null)
            {
                return true;
            }
            if (old == null || current == null)
            {
                return false;
            }

            for (int i = 0; i < old.GetLength(0); i++)
            {
                for (int j = 0; j < old.GetLength(1); j++)
                {
                    if (!string.IsNullOrEmpty(old[i, j]) || !string.IsNullOrEmpty(current[i, j]))
                    {
                        if (!string.Equals(old[i, j], current[i, j]))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The argument is a question number, not a page number. For example, with 27 questions the
        /// back arrow is disabled at 0 (the instruction) and the forward arrow at 27.
        /// </summary>
        private void LeftRightButtonsState(int pdfPageNumber)
        {
            buttonToLeft.Enable(pdfPageNumber != 0);
            buttonToRight.Enable(pdfPageNumber != _questionsCount);
        }

        private void ClearQuestionArea()
        {
            ClearAttachmentPanel();
        }

        /// <summary>
        /// Takes minutes and shows them as hours:minutes, so 95 becomes "1:35". The h specifier
        /// holds only the hours part, so a value of a day or more drops the days: 1500 shows
        /// "1:00".
        /// </summary>
        internal void ShowRemainingTime(int i)
        {
            label_Timer.Text = TimeSpan.FromMinutes(i).ToString(@"h\:mm");
        }

        /// <summary>
        /// Example: 7 answers out of 27 tasks shows "7 / 27".
        /// </summary>
        internal void SetAnswerCounter(int i)
        {
            label_AnswerCounter.Text = $"{i} / {_questionsCount}";
        }

        public void ShowPage(int questionIndex)
        {
            // The answer box follows the control's own Enabled state each time a page is shown.
            textBox_Answer.Enabled = Enabled;
            pdfViewer1.CurrentPage = questionIndex;
            pdfViewer1.Show();
        }

        /// <summary>
        /// Loads a stored simple answer and sets the save button to match. Empty text leaves saving
        /// open; non-empty text is shown as already saved, with the clear button visible. The text
        /// also becomes the baseline for the unsaved-change check.
        /// </summary>
        internal void FillAnswer(string s)
        {
            _oldAnswer = s;
            if (string.IsNullOrEmpty(s))
            {
                button_ClearTextbox.Visible = false;

                button_SaveAnswer.Enabled = true;
                button_SaveAnswer.Text = "Сохранить ответ";
                button_SaveAnswer.BackColor = ColorTranslator.FromHtml("#00e2a5");
            }
            else
            {
                button_ClearTextbox.Visible = true;

                button_SaveAnswer.Enabled = false;
                button_SaveAnswer.Text = "Ответ сохранён";
                button_SaveAnswer.BackColor = Color.White;
            }

            // The text is assigned after the buttons are set. Assigning Text raises no KeyDown, so
            // the saved look is not reset by it.
            textBox_Answer.Text = s;
        }

        /// <summary>
        /// The log counts answered questions out of all presenter questions before handing over to
        /// the host. With no OnCloseExam subscriber, only a message is shown.
        /// </summary>
        private void button_PretermExit_MouseClick(object sender, MouseEventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку досрочного завершения экзамена, дано ответов: {ExaminationEvvetia.Questions.Select(x => x.Value).Where(x => x.HasAnswer).Count()}/{ExaminationEvvetia.Questions.Select(x => x.Value).Count()}", null, true);
            if (OnCloseExam == null)
            {
                MessageBox.Show("Функция не поддерживается", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OnCloseExam();
        }

        private void button_ToLeft_Click(object sender, EventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на стрелочку перехода на предыдущее задание", null, true);
            // The navigator raises OnQuestionClick, so the move still goes through ChangeQuestion
            // and can be cancelled.
            panelButtonScrollControl1.PreviosQuestion();
            Log?.Invoke(LoggerLevel.Info, $"Переход завершен", null, false);
        }

        private void button_ToRight_Click(object sender, EventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на стрелочку перехода на следующее задание", null, true);
            panelButtonScrollControl1.NextQuestion();
            Log?.Invoke(LoggerLevel.Info, $"Переход завершен", null, false);
        }

        /// <summary>
        /// Marks the simple answer as saved. The clear button appears only when the box holds text.
        /// </summary>
        internal void BtnSaveComplete()
        {
            button_ClearTextbox.Visible = textBox_Answer.Text != "";

            button_SaveAnswer.Enabled = false;
            button_SaveAnswer.BackColor = Color.White;
            button_SaveAnswer.Text = "Ответ сохранён";
        }

        /// <summary>
        /// Runs once per timer interval, so each tick takes one minute off RemainingTime. The new
        /// value is shown and passed to OnTimerTick.
        /// </summary>
        private void timer_MainWindowOfExam_Tick(object sender, EventArgs e)
        {
            label_Timer.Text = sender.ToString();
            ExaminationEvvetia.Variant.RemainingTime--;
            ShowRemainingTime(ExaminationEvvetia.Variant.RemainingTime);
            OnTimerTick?.Invoke(ExaminationEvvetia.Variant.RemainingTime);
            // The timer stops once the count reaches zero. The value is still passed to
            // subscribers on that tick, so they see the 0.
            if (ExaminationEvvetia.Variant.RemainingTime <= 0)
            {
                Log?.Invoke(LoggerLevel.Info, $"Время экзамена истекло", null, true);
                timer_Examination.Stop();
            }
        }

        private void ClearAttachmentPanel()
        {
            panel_Attaches.Controls.Clear();
        }

        /// <summary>
        /// Rebuilds the attachment strip, one clickable label per attachment in Number order. An
        /// empty sequence leaves the strip empty. Each label keeps the expected MD5 and the file
        /// name, and SaveAttachment reads them on click.
        /// </summary>
        internal void FillAttaches(IEnumerable<IMetadataAttachment> fileNames)
        {
            panel_Attaches.Controls.Clear();
            if (!fileNames.Any())
                return;
            var list = new List<Control>();
            string attList = "Прикрепленные файлы:";
            foreach (var attach in fileNames.OrderBy(a => a.Number))
            {
                // The five leading spaces pad the label text, for example "     data.xlsx".
                var lb = new LabelBorder(Log)
                {
                    Text = "".PadLeft(5) + attach.FileName,
                    Md5 = attach.Md5,
                    AttachFile = attach.FileName
                };
                attList += " " + attach.FileName;
                lb.OnAttachmentClick += SaveAttachment;

                list.Add(lb);
            }
            Log?.Invoke(LoggerLevel.Info, attList, null, false);
            panel_Attaches.Controls.AddRange(list.ToArray());
        }

        /// <summary>
        /// Saves the clicked attachment. It fetches the bytes, picks a target path (a dialog cancel
        /// ends here), writes the file and, for a non-demo variant, reads it back to check its MD5.
        /// Any failure in the write or the check deletes what was written and shows a warning. The
        /// handler is async void, so its exceptions are handled inside.
        /// </summary>
        private async void SaveAttachment(object sender, string e)
        {
            var lb = sender as LabelBorder;
            if (lb == null)
                return;
            var data = await GetAttachmentData(e);
            if (data == null)
            {
                return;
            }
            // The saved name is "EVVETIA_" + EVVETIA number + "_" + attachment name.
            var fn = $"EVVETIA_{ExaminationEvvetia.Variant.EvvetiaRegistration.EvvetiaNumber}_{e}";
            // For example, variant 123 and attachment "data.xlsx" give "EVVETIA_123_data.xlsx",
            // placed under the working folder or wherever the user chooses.
            var path = GetWorkingDirectory(fn);
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            string md = lb.Md5;
            try
            {
                // This hash of the downloaded bytes is only logged. A mismatch at this point does
                // not stop the save.
                string dataMD= data.GetMd5Hash();
                Log?.Invoke(LoggerLevel.Info, $"Проверка до сохранения - {dataMD == md}: хеш вложения в метаданных = {md}, фактический хеш вложения = {dataMD}", null, false);
                try
                {
                    Files.Core.FileManager.SaveFile(path, data, false, true, true);
                }
                catch (Exception ex)
                {
                    // A failed write to the chosen path falls back once to the same folder layout
                    // under My Documents. If that write also fails, the outer catch handles it.
                    Log?.Invoke(LoggerLevel.Error, null, new Exception($"Не удалось записать файл в рабочую директорию", ex), false);
                    path = GetMyDocDirectory(fn);
                    Files.Core.FileManager.SaveFile(path, data, false, true, true);
                }
                Log?.Invoke(LoggerLevel.Info, $"Файл сохранен {path}", null, false);
                // Demo variants skip the check after saving. Other variants must read back the
                // exact MD5 from the metadata.
                if(!_info.IsDemoEvvetia)
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        string hashString = fs.GetMd5Hash(0L);
                        if(hashString != md)
                        {
                            Log?.Invoke(LoggerLevel.Info, $"Проверка после сохранения - {hashString == md}: хеш вложения в метаданных = {md}, фактический хеш вложения = {hashString}", null, false);
                            // A mismatch throws so that control reaches the catch below, which
                            // deletes the file and warns the user.
                            throw new Exception();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Removes the file left by a failed or unverified save. Errors during the
                    // delete are swallowed, so the warning below is still shown.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        Log?.Invoke(LoggerLevel.Info, $"Файл удален {path}", null, false);
                    }
                }
                catch
                {
                }
                // An access-denied error names the folder and sends the user to a technician.
                // Every other error suggests choosing another folder.
                var message = ex is System.UnauthorizedAccessException ?
                    $"Возникла ошибка при сохранении файла. Отсутствует доступ к папке {Path.GetDirectoryName(path)}. Обратитесь к техническому специалисту."
                    : $"Возникла ошибка при сохранении файла. Возможно недостаточно прав для записи. Попробуйте выбрать другую директорию для сохранения.";
                Log?.Invoke(LoggerLevel.Info, message, null, false);
                MessageBox.Show(message, "Сохранение приложенных к заданию файлов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// With WorkingDir set, the file goes straight to a per-variant folder (TECH_EVVETIA_ for demo,
        /// KEGE_EVVETIA_ otherwise) with no dialog. Returns null when the dialog is cancelled, which
        /// the caller treats as nothing to save.
        /// </summary>
        private string GetWorkingDirectory(string fileName)
        {
            //если передана рабочая директория программе, то файл сохраняется на той же станции в рабочей папке
            if (!string.IsNullOrEmpty(WorkingDir))
            {
                // The folder name depends on the variant: TECH_EVVETIA_ and the number for a demo,
                // otherwise KEGE_EVVETIA_ and the number.
                string dirName = ExaminationEvvetia.Variant.IsDemoEvvetia ? $"TECH_EVVETIA_{ExaminationEvvetia.Variant.EvvetiaRegistration.EvvetiaNumber}" : $"KEGE_EVVETIA_{ExaminationEvvetia.Variant.EvvetiaRegistration.EvvetiaNumber}";
                return Path.Combine(WorkingDir, dirName, fileName);
            }
            // The dialog filter is built from the attachment's extension, so "data.xlsx" offers
            // only "*.xlsx". The dialog starts in My Documents.
            var saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = $"Вложение к заданию {Path.GetExtension(fileName)}|*{Path.GetExtension(fileName)}",
                Title = "Сохранение файла " + fileName,
                FileName = fileName
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // An empty name after OK falls back to the suggested attachment name.
                if (string.IsNullOrEmpty(saveFileDialog.FileName))
                {
                    saveFileDialog.FileName = fileName;
                }
                return saveFileDialog.FileName;
            }
            return null;
        }

        /// <summary>
        /// Fallback path after a failed write. It uses the same per-variant folder name as
        /// GetWorkingDirectory, but under My Documents.
        /// </summary>
        private string GetMyDocDirectory(string fileName)
        {
            string dirName = ExaminationEvvetia.Variant.IsDemoEvvetia ? $"TECH_EVVETIA_{ExaminationEvvetia.Variant.EvvetiaRegistration.EvvetiaNumber}" : $"KEGE_EVVETIA_{ExaminationEvvetia.Variant.EvvetiaRegistration.EvvetiaNumber}";
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), dirName, fileName);
        }

        /// <summary>
        /// Finds the EVVETIA file whose Name matches the attachment's File for the current task. Inline
        /// Data is used first, then the host loader by FileId; the result is null when neither
        /// applies. The file name must belong to the current task's attachments, or First throws.
        /// </summary>
        private async Task<byte[]> GetAttachmentData(string fileName)
        {
            Log?.Invoke(LoggerLevel.Info, "Чтение прикрепленного файла из КИМ", null, false);
            foreach (var fileItem in ExaminationEvvetia.Variant.EvvetiaWav)
            {
                if (fileItem.Name == ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].Attachments.First(x => x.FileName == fileName).File)
                {
                    if (fileItem.Data != null)
                    {
                        return fileItem.Data;
                    }
                    // A matching item with neither Data nor a usable FileId does not end the
                    // search. Later items with the same Name are still tried before null is
                    // returned.
                    if (fileItem.FileId.HasValue && LoadAttachmentById != null)
                    {
                        return await LoadAttachmentById(fileItem.FileId.Value);
                    }
                }
            }
            Log?.Invoke(LoggerLevel.Error, "Чтение прикрепленного файла из КИМ вернуло NULL", null, false);
            return null;
        }

        private void button_Minimize_Click(object sender, EventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку сворачивания станции", null, true);
            // FindForm is null when the control is not placed on a form. In that case a "not
            // supported" message is shown instead.
            if ((sender as Button).FindForm() != null)
            {
                (sender as Button).FindForm().WindowState = FormWindowState.Minimized;
            }
            else
            {
                MessageBox.Show("Функция не поддерживается", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only clears the box and reopens saving; nothing is committed. _oldAnswer keeps the
        /// stored text, so leaving the question now asks for confirmation.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку удаления ответа на обычное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
            textBox_Answer.Clear();
            button_ClearTextbox.Visible = false;
            button_SaveAnswer.Enabled = true;
            button_SaveAnswer.Text = "Сохранить ответ";
            button_SaveAnswer.BackColor = ColorTranslator.FromHtml("#00e2a5");
            Log?.Invoke(LoggerLevel.Info, $"Завершение удаления ответа на обычное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку закрытия станции", null, true);
            if (OnCloseApplication == null)
            {
                MessageBox.Show("Функция не поддерживается", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OnCloseApplication();
        }

        /// <summary>
        /// Shows the table panel inside the viewer's area, 40 px from its right edge. For a viewer
        /// at X 0 and 901 wide, the panel goes to X 476 (901 - 385 - 40), with a height of the
        /// viewer's height less 27.
        /// </summary>
        internal void PrepareAreaForMatrixAnswer(int matrixAnswerWidth, int matrixAnswerHeight, bool showAttachment)
        {
            pn_DockPanel.Visible = false;
            panel_Bottom.Visible = true;
            panel_Answer.Visible = false;
            // The grid is sized while the panel is hidden, and the panel is made visible only
            // after its size and position are set.
            dataGrid_MatrixAnswer.Init(matrixAnswerWidth, matrixAnswerHeight);
            pn_DockPanel.Width = WIDTH_DOCKPANEL;
            pn_DockPanel.Height = pdfViewer1.Height - 27;
            pn_DockPanel.Location = new Point(pdfViewer1.Location.X + pdfViewer1.Size.Width - pn_DockPanel.Width - 40, 10);
            pn_DockPanel.Visible = true;
            pn_DockPanel.Tag = null;
            pn_DockPanel.BorderStyle = BorderStyle.Fixed3D;
        }

        internal void PrepareAreaForSimpleAnswer()
        {
            pn_DockPanel.Visible = false;
            panel_Bottom.Visible = true;
            panel_Answer.Visible = true;
        }

        /// <summary>
        /// Loads a stored table answer and sets it as the baseline. The saved look of the button
        /// comes from the navigator's HasAnswer for the current question, not from the cell
        /// contents.
        /// </summary>
        internal void FillMatrixAnswer(string[,] answer)
        {
            _oldMatrixAnswer = answer;
            // Cells are cleared before filling, so no values from the previous task remain in the
            // grid.
            dataGrid_MatrixAnswer.ClearCells();
            dataGrid_MatrixAnswer.FillCells(answer);
            // The button state is set after FillCells, so it overrides whatever CellValueChanged
            // set while the cells were being filled.
            if (panelButtonScrollControl1.HasAnswer)
            {
                button_SaveMatrixAnswer.BackgroundImage = Resources.kege_examination_save_done;
                button_SaveMatrixAnswer.Text = "Ответ сохранён";
                button_SaveMatrixAnswer.Enabled = false;
            }
            else
            {
                button_SaveMatrixAnswer.Enabled = true;
                button_SaveMatrixAnswer.BackgroundImage = Resources.kege_examination_save_active;
                button_SaveMatrixAnswer.Text = "Сохранить ответ";
            }
        }

        /// <summary>
        /// Saves the grid. If the check fails, the button stays open and the baseline is unchanged.
        /// An empty grid on a question with no answer returns with isValid still true, so the
        /// button is then marked saved without anything being committed.
        /// </summary>
        private void button_SaveMatrixAnswer_Click(object sender, EventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку сохранения ответа на табличное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
            var m = ConvertMatrixAnswer();
            View_SaveMatrixAnswer(m, out bool isEmpty, out bool isValid);
            if (!isValid)
            {
                return;
            }
            _oldMatrixAnswer = m;
            button_ClearTextbox.Visible = true;

            button_SaveMatrixAnswer.Enabled = false;
            button_SaveMatrixAnswer.BackgroundImage = Resources.kege_examination_save_done;
            button_SaveMatrixAnswer.Text = "Ответ сохранён";

            Log?.Invoke(LoggerLevel.Info, $"Завершение сохранения ответа на табличное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
        }

        /// <summary>
        /// Reads the grid into an array indexed [column, row], with empty strings for null cells. A
        /// grid of 3 columns and 2 rows gives string[3, 2].
        /// </summary>
        private string[,] ConvertMatrixAnswer()
        {
            var m = new string[dataGrid_MatrixAnswer.Columns.Count, dataGrid_MatrixAnswer.Rows.Count];
            for (int i = 0; i < dataGrid_MatrixAnswer.Columns.Count; i++)
            {
                for (int j = 0; j < dataGrid_MatrixAnswer.Rows.Count; j++)
                {
                    m[i, j] = dataGrid_MatrixAnswer.Rows[j].Cells[i].Value == null
                      ? ""
                      : dataGrid_MatrixAnswer.Rows[j].Cells[i].Value.ToString();
                }
            }
            return m;
        }

        /// <summary>
        /// Turns pasted lines into a grid-sized array, anchored at the current cell. A value lands
        /// at column X plus its position in the line and at row Y plus the line's index, and values
        /// beyond the grid are dropped. Cells the paste does not reach stay null.
        /// </summary>
        private string[,] TryParseMatrixImport(string[] lines)
        {
            var countstrings = lines.Length;
            var imported = new Dictionary<int, Dictionary<int, string>>();
            for (int i = 0; i < countstrings; i++)
            {
                var values = new Dictionary<int, string>();
                // Splitting keeps empty parts, so "1,,2" gives three values with an empty middle
                // one, and mixed separators such as "1; 2" also give an empty value.
                var splitedline = lines[i].Split(',', ';', '\t', ' ');
                for (int s = 0; s < splitedline.Length; s++)
                {
                    // Example: with the current cell at column 1, row 0, the line "5;7" sets
                    // columns 1 and 2 of row 0 to "5" and "7".
                    values[s + dataGrid_MatrixAnswer.CurrentCellAddress.X] = splitedline[s];
                }
                imported[i + dataGrid_MatrixAnswer.CurrentCellAddress.Y] = values;
            }

            var result = new string[dataGrid_MatrixAnswer.ColumnCount, dataGrid_MatrixAnswer.RowCount];
            for (int i = 0; i < dataGrid_MatrixAnswer.ColumnCount; i++)
            {
                for (int j = 0; j < dataGrid_MatrixAnswer.RowCount; j++)
                {
                    if (imported.ContainsKey(j) && imported[j].ContainsKey(i))
                    {
                        try
                        {
                            result[i, j] = imported[j][i];
                        }
                        catch (Exception ex)
                        {
                            Log?.Invoke(LoggerLevel.Error, ex.Message, ex, false);
                            result[i, j] = "";
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Pastes clipboard text into the grid starting at the current cell. Nothing happens when
        /// the grid is hidden or a cell is being edited, so a paste while editing goes only into
        /// that cell.
        /// </summary>
        private void button_PasteMatrix_Click(object sender, EventArgs e)
        {
            if (!dataGrid_MatrixAnswer.Visible || dataGrid_MatrixAnswer.IsCurrentCellInEditMode)
            {
                return;
            }
            DataObject o = (DataObject)Clipboard.GetDataObject();
            if (o.GetDataPresent(DataFormats.Text))
            {
                // Splits lines on CRLF, CR or LF. A trailing newline gives a final empty line,
                // which writes "" into the anchor column of the next row.
                string[] strings = Regex.Split(o.GetData(DataFormats.Text).ToString(), "\r\n|\r|\n");
                dataGrid_MatrixAnswer.FillCells(TryParseMatrixImport(strings));
            }
        }

        /// <summary>
        /// Clears the cells and reopens saving without committing. The stored answer stays until
        /// the user saves the empty grid.
        /// </summary>
        private void button_ClearMatrixAnswer_Click(object sender, EventArgs e)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку удаления ответа на табличное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
            dataGrid_MatrixAnswer.ClearCells();
            button_SaveMatrixAnswer.BackgroundImage = Resources.kege_examination_save_active;
            button_SaveMatrixAnswer.Text = "Сохранить ответ";
            button_SaveMatrixAnswer.Enabled = true;
            Log?.Invoke(LoggerLevel.Info, $"Завершение удаления ответа на табличное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
        }

        private void button_Close_MouseEnter(object sender, EventArgs e)
        {
            button_Close.BackgroundImage = Resources.kege_examination_Close_active;
        }

        private void button_Close_MouseLeave(object sender, EventArgs e)
        {
            button_Close.BackgroundImage = Resources.kege_examination_Close_Normal;
        }

        private void button_PretermExit_MouseEnter(object sender, EventArgs e)
        {
            button_PretermExit.ForeColor = ColorTranslator.FromHtml("#22355b");
            button_PretermExit.BackColor = ColorTranslator.FromHtml("#3ad58e");
        }

        private void button_PretermExit_MouseLeave(object sender, EventArgs e)
        {
            button_PretermExit.ForeColor = ColorTranslator.FromHtml("#e8eef9");
            button_PretermExit.BackColor = ColorTranslator.FromHtml("#22355b");
        }

        /// <summary>
        /// Swallows the Enter character so that the single-line box neither beeps nor takes it as
        /// input.
        /// </summary>
        private void textBox_Answer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                e.Handled = true;
        }

        /// <summary>
        /// Every key except Enter, including arrows and modifiers, marks the answer as unsaved. The
        /// unsaved-change check still compares the text against _oldAnswer, so a key press alone
        /// does not trigger the prompt.
        /// </summary>
        private void textBox_Answer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                return;

            button_ClearTextbox.Visible = false;
            button_SaveAnswer.Enabled = true;
            button_SaveAnswer.Text = "Сохранить ответ";
            button_SaveAnswer.BackColor = ColorTranslator.FromHtml("#00e2a5");
        }

        /// <summary>
        /// Raises OnInstructionShow, or shows "not supported" when nobody subscribes.
        /// </summary>
        private void button_Help_Click(object sender, EventArgs e)
        {
            if (OnInstructionShow == null)
            {
                MessageBox.Show("Функция не поддерживается", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OnInstructionShow();
        }

        private void button_Help_MouseEnter(object sender, EventArgs e)
        {
            button_Help.BackgroundImage = Resources.kege_examination_info_active;
        }

        private void button_Help_MouseLeave(object sender, EventArgs e)
        {
            button_Help.BackgroundImage = Resources.kege_examination_info_normal;
        }

        private void button_Minimize_MouseEnter(object sender, EventArgs e)
        {
            button_Minimize.BackgroundImage = Resources.kege_examination_hide_active;
        }

        private void button_Minimize_MouseLeave(object sender, EventArgs e)
        {
            button_Minimize.BackgroundImage = Resources.kege_examination_hide_normal;
        }

        /// <summary>
        /// Any cell change reopens saving, including changes made by FillCells, paste and clear.
        /// </summary>
        private void dataGrid_MatrixAnswer_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            button_SaveMatrixAnswer.Enabled = true;
            button_SaveMatrixAnswer.Text = "Сохранить ответ";
            button_SaveMatrixAnswer.BackgroundImage = Resources.kege_examination_save_active;
        }

        /// <summary>
        /// Handler of the panel's close button, which the designer keeps hidden. It only hides the
        /// table panel.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            pn_DockPanel.Visible = false;
        }

        internal void RefreshClick()
        {
            pdfViewer1?.RefreshClick();
        }

        /// <summary>
        /// Checks the length limit, then saves through the shared table path as a 1x1 array. A
        /// question Length of 0 means no limit; with Length 5, "123456" is refused. The baseline
        /// _oldAnswer is updated before the shared checks run.
        /// </summary>
        private void View_SaveAnswer(string newAnswer)
        {
            Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку сохранения ответа на обычное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);
            if (ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].Length < newAnswer.Length
                && ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].Length > 0)
            {
                string message = "Введенный ответ не соответствует допустимому количеству символов ответа на задание." +
                                    "\nМаксимальное допустимое количество символов: " + ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].Length;

                ShowMessage(message);
                return;
            }

            var m = new string[1, 1] { { newAnswer } };
            _oldAnswer = newAnswer;
            View_SaveMatrixAnswer(m, out _, out bool isValid);

            Log?.Invoke(LoggerLevel.Info, $"Завершение сохранения ответа на обычное задание №{panelButtonScrollControl1.CurrentQuestionNumber}", null, false);

        }

        /// <summary>
        /// Shared save path for both task kinds. It works out the elapsed minutes, checks emptiness
        /// and cell lengths, and asks the question record to accept the candidate. It then updates
        /// the navigator and buttons, stores the answer with its time, raises OnAnswerComitted and
        /// refreshes the counter.
        /// </summary>
        private void View_SaveMatrixAnswer(string[,] m, out bool isEmpty, out bool isValid)
        {
            // Minutes spent so far, for example a duration of 235 with 200 remaining gives 35.
            var elapsedTime = ExaminationEvvetia.Variant.GetDuration() - ExaminationEvvetia.Variant.RemainingTime;
            isEmpty = true;
            isValid = true;

            if (ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].AnswerType == AnswerType.Matrix)
            {//Для табличного задания проверить, что у всех ячеек длина вводимого текста не превышает максимально допустимой для задания
                // Loops over the task's declared width and height, not over the array's own
                // bounds, reading m[column, row].
                for (int i = 0; i < ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].TableAnswWidth; i++)
                {
                    for (int j = 0; j < ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].TableAnswHeight; j++)
                    {
                        if (!String.IsNullOrEmpty(m[i, j]))
                            isEmpty = false;
                        if (ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].Length < m[i, j].Length
                            && ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].Length > 0)
                            isValid = false;
                    }
                }
                // An empty table on a question that was never answered returns without a message
                // and without committing, with isValid still true.
                if (isEmpty && !ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].HasAnswer)
                    return;
                if (!isValid)
                {
                    string message = "Ответ, введенный в поля таблицы не соответствует допустимому количеству символов ответа на задание." +
                                        "\nМаксимальное допустимое количество символов в одной ячейке таблицы: " + ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].Length;
                    ShowMessage(message);
                    return;
                }
            }
            else
            {
                // A simple answer counts as empty when the array is null or its single cell is
                // empty. An empty answer still goes through the steps below and is committed.
                if (m == null || String.IsNullOrEmpty(m[0, 0]))
                    isEmpty = true;
                else isEmpty = false;
            }

            // The question record has the final say. Its refusal reason is shown and isValid is
            // set to false, so the caller keeps the input unsaved.
            if (!ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].CheckAnswerCandidate(m))
            {
                string message = ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].GetDenyReason();
                ShowMessage(message);
                isValid = false;
                return;
            }

            // An empty answer is stored with an elapsed time of -1 and clears the navigator's
            // answered flag.
            if (isEmpty)
            {
                elapsedTime = -1;
                SetUnansweredState();
            }
            else
                SetAnsweredState();

            // This marks the simple-answer button saved for both task kinds. The table handler
            // sets its own button after this call returns.
            BtnSaveComplete();

            // The answer is stored before the event is built, so HasAnswer and AnswerCount below
            // already include this save.
            ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].AnswerSet(m, elapsedTime);
            AnswerEventArgs a = new AnswerEventArgs(elapsedTime, m, ExaminationEvvetia.Variant.EvvetiaRegistration.Variant, panelButtonScrollControl1.CurrentQuestionNumber, ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber]);
            a.HasAnswer = ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber].HasAnswer;
            OnAnswerComitted?.Invoke(a);
            SetAnswerCounter(ExaminationEvvetia.Variant.AnswerCount);
        }

        /// <summary>
        /// Sets up the answer area for the navigator's current question: a text box for simple
        /// tasks, the table panel otherwise. It fills in the stored answer and attachments, then
        /// shows the PDF page. For the instruction it only hides the table toggle.
        /// </summary>
        private void View_SetActiveQuestion()
        {
            bt_TableModeControlled.Visible = false;
            if (panelButtonScrollControl1.IsInstruction)
                return;
            var irecord = ExaminationEvvetia.Questions[panelButtonScrollControl1.CurrentQuestionNumber];
            if (irecord.AnswerType == AnswerType.Simple)
            {
                PrepareAreaForSimpleAnswer();
                FillAnswer(irecord.AnswerGet()[0, 0]);
            }
            else
            {
                // The table toggle button appears only when the presenter allows table mode
                // control.
                bt_TableModeControlled.Visible = ExaminationEvvetia.TableModeControlled;
                PrepareAreaForMatrixAnswer(irecord.TableAnswWidth, irecord.TableAnswHeight, irecord.Attachments != null && irecord.Attachments.Any());
                FillMatrixAnswer(irecord.AnswerGet());
            }
            FillAttaches(irecord.Attachments);
            // Page 0 first runs the info page setup, which clears attachments and hides the answer
            // areas. ShowPage below then displays the same page.
            if (panelButtonScrollControl1.PdfPageNumberSelected == 0)
            {
                ShowInfoPage(panelButtonScrollControl1.PdfPageNumberSelected);
            }
            ShowPage(panelButtonScrollControl1.PdfPageNumberSelected);
        }

        /// <summary>
        /// Entry point for a new variant. Steps run in this order: reset, load the PDF, hand the
        /// variant to the presenter, build the navigator, InitData, set the zoom, show the starting
        /// page and start the countdown. VariantInitialized becomes true only at the end.
        /// </summary>
        public void InitView(IEvvetiaData variant, int currentQuestion = 0)
        {
            _info = null;
            ClearAttachmentPanel();
            panel_Answer.Visible = false;
            pn_DockPanel.Visible = false;
            pdfViewer1.LoadPdf(variant.PdfEvvetia);
            ExaminationEvvetia.SetVariant(variant);
            panelButtonScrollControl1.GenerateQuestionButtons(ExaminationEvvetia.Questions.Select(x => x.Value).ToList());
            panelButtonScrollControl1.SetQuestionNumber(currentQuestion);
            InitData(variant);
            // The arrows are set here for the start, then set again from the current question when
            // ShowPageNumber runs.
            buttonToLeft.Enable(false);
            buttonToRight.Enable(true);
            pdfViewer1.ZoomMode(PdfZoom.ZoomViewer.RealZoom);
            ShowPageNumber(panelButtonScrollControl1.PdfPageNumberSelected, panelButtonScrollControl1.CurrentQuestionNumber);
            scaleGroupControl1.SetZoomValue((float?)(pdfViewer1.ZoomValueDisplay()));
            timer_Examination.Start();
            VariantInitialized = true;
            Log?.Invoke(LoggerLevel.Info, $"Инициализация компонента InitView. Текущий масштаб {pdfViewer1.ZoomValueDisplay() / 100:p}", null, false);
        }

        public bool VariantInitialized
        {
            get;
            private set;
        }
        /// <summary>
        /// Applies stored answers after InitView. A null sequence is treated as empty. The
        /// navigator is rebuilt so that it reflects the answers, and the current question number is
        /// kept across the rebuild, then the visible answer area is refilled.
        /// </summary>
        public void InitializeAnswers(IEnumerable<IEvvetiaKegeAnswer> answers)
        {
            answers = answers ?? Enumerable.Empty<IEvvetiaKegeAnswer>();
            ExaminationEvvetia.InitializeAnswers(answers);
            SetAnswerCounter(ExaminationEvvetia.Variant.AnswerCount);
            int ccqn = panelButtonScrollControl1.CurrentQuestionNumber;
            panelButtonScrollControl1.GenerateQuestionButtons(ExaminationEvvetia.Questions.Select(x => x.Value).ToList());
            panelButtonScrollControl1.SetQuestionNumber(ccqn);
            panelButtonScrollControl1.SetAnswerState(answers);
            View_SetActiveQuestion();
            Log?.Invoke(LoggerLevel.Info, $"Инициализация ответов", null, true);
        }

        /// <summary>
        /// Shows or hides the table panel. The log records the action the user chose, based on the
        /// state before the toggle.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (pn_DockPanel.Visible)
            {
                Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку \"Скрыть таблицу\"", null, true);
            }
            else
            {
                Log?.Invoke(LoggerLevel.Info, $"Пользователь нажал на кнопку \"Показать таблицу\"", null, true);
            }
            pn_DockPanel.Visible = !pn_DockPanel.Visible;
        }

        /// <summary>
        /// Keeps the toggle icon and tooltip in step with the panel's visibility. This applies only
        /// when table mode control is on.
        /// </summary>
        private void pn_DockPanel_VisibleChanged(object sender, EventArgs e)
        {
            var ctrl = sender as Control;
            if(ctrl != null && ExaminationEvvetia.TableModeControlled)
            {
                bt_TableModeControlled.BackgroundImage = ctrl.Visible ? Resources.DisableM : Resources.EnableM;
                toolTip1.SetToolTip(bt_TableModeControlled, ctrl.Visible ? "Скрыть таблицу" : "Показать таблицу");
                Log?.Invoke(LoggerLevel.Info, $"Отображение таблицы {ctrl.Visible}", null, false);
            }
        }

        private void labelBackgroundImage2_Click(object sender, EventArgs e)
        {
            View_SaveAnswer(textBox_Answer.Text);
        }

        /// <summary>
        /// Zoom hot keys: Ctrl with numpad plus or minus steps the zoom, and Ctrl with numpad 0
        /// resets it. The check requires Ctrl alone, so Ctrl+Shift combinations are ignored.
        /// </summary>
        private void ExaminationControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (ModifierKeys == Keys.Control)
            {
                if(e.KeyCode == Keys.Add)
                {
                    scaleGroupControl1.ScaleUp();
                }
                if (e.KeyCode == Keys.Subtract)
                {
                    scaleGroupControl1.ScaleDown();
                }
                if(e.KeyCode == Keys.NumPad0)
                {
                    ScaleGroupControl1_OnRefresh();
                }
            }
        }

        public void BeforeCloseControl()
        {
        }
        /// <summary>
        /// Removes the navigator buttons and clears the viewer. The presenter and the timer are
        /// left as they are.
        /// </summary>
        public void Clear()
        {
            panelButtonScrollControl1.ClearQuestionButtons();
            pdfViewer1.Clear();
        }

        /// <summary>
        /// Highlights the resize strip on hover. MouseLeave restores the designer's colour.
        /// </summary>
        private void pn_Sizer_MouseHover(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = Color.SteelBlue;
        }

        private void pn_Sizer_MouseLeave(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = ColorTranslator.FromHtml("#e8eef9");
        }

    }
}
