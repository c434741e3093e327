/*
 * Checks a CD-ROM drive by finding the first directory on it that holds files and reading up to
 * 100 bytes of that directory's smallest file on a pool task, then shows the result in this
 * dialog. The cdRom constructor starts an animated bar and the reader task. The task's
 * continuation posts the message and state to the UI through AppManager.Invoke, sets Success and
 * raises _stopProgress to end the animation loop. A separate 60-second watchdog sets the state to
 * Error with a read-failure message if the reader chain has not completed. _error and
 * _stopProgress are shared between pool threads and the UI thread.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing;
using Evvetia.Common.Services;
using Evvetia.KEGE.Client.Services;
using System.Linq;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    public class CdForm : Form
    {
        /// <summary>
        /// Polled by the RunProgressBar loop; once the continuation or the watchdog sets it true,
        /// the loop exits and nothing restarts it for this form.
        /// </summary>
        private bool _stopProgress;
        private System.ComponentModel.IContainer components;
        private Label lbHeader;
        private Button cmdOK;
        private Label lbError;
        private Panel pnProgress;
        /// <summary>
        /// Written by InitCdRom or the watchdog before it is displayed; the continuation shows
        /// whatever text InitCdRom left here.
        /// </summary>
        private string _error = string.Empty;

        /// <summary>
        /// Конструктор
        /// </summary>
        public CdForm()
        {
            // Must run first, because the cdRom constructor immediately touches lbError and
            // pnProgress.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public CdForm(string cdRom) : this()
        {
            this.Success = SuccessState.None;
            lbError.Visible = false;
            ClearProgressBar();
            this.RunProgressBar();
            var readerTask = TaskPool.RunTask(() =>
            {
                // Keeps the bar visibly running for at least a second before the drive is touched.
                Thread.Sleep(1000);

                return InitCdRom(cdRom);
            }).ContinueWith(t =>
            {
                // None (empty disc or IOException) and Error are shown the same way: the message
                // in red and the bar filled red.
                if (t.Result == SuccessState.None || t.Result == SuccessState.Error)
                    AppManager.Invoke(() =>
                    {
                        lbError.Text = _error;
                        lbError.Visible = true;
                        FunllProgressRed();

                        this.Success = t.Result;
                    });

                // On success the label turns black on transparent and the bar is set to its full
                // designed width but stays green.
                if (t.Result == SuccessState.Success)
                    AppManager.Invoke(() =>
                    {
                        this.lbError.Text = _error;
                        this.lbError.BackColor = Color.Transparent;
                        this.lbError.ForeColor = Color.Black;

                        this.lbError.Visible = true;

                        this.pnProgress.Width = 457;
                        this.Success = SuccessState.Success;
                    });

                _stopProgress = true;
            });

            // если задача не завершилась за отведённое время, проверка считается неуспешной
            TaskPool.DoneThread(60000, () =>
            {
                // readerTask is the continuation task, so it counts as complete only after the
                // result handling above has run.
                if (readerTask.IsCompleted == false)
                {
                    AppManager.Invoke(() =>
                   {
                       _error = string.Format(
                           "Компакт-диск в приводе CD-ROM {0} не удалось прочитать. Убедитесь, что компакт-диск не повреждён. Если для проверки используется корректный компакт-диск, замените привод CD-ROM или используйте для проведения экзамена другую рабочую станцию.", cdRom);
                       AppManager.Invoke(() => { lbError.TextAlign = ContentAlignment.MiddleLeft; });
                       _stopProgress = true;

                       lbError.Text = _error;
                       lbError.Visible = true;
                       FunllProgressRed();

                       // Setting Error here also makes InitCdRom return early if it reaches its
                       // Success check after the timeout.
                       this.Success = SuccessState.Error;
                   });
                }
            });
        }

        /// <summary>
        /// Состояние успеха работы в окне
        /// </summary>
        public SuccessState Success { get; private set; }

        /// <summary>
        /// Проинициализировать CD-ROM
        /// </summary>
        /// <param name="cdrom">cd-rom</param>
        /// <returns> Success - проверка прошла успешно, иначе - Error</returns>
        private SuccessState InitCdRom(string cdrom)
        {
            try
            {
                var pathCD = GetPathFile(cdrom);
                // An empty path means no directory on the disc contains a file, so the listing is
                // skipped and the disc is reported as empty.
                string[] filesCD = pathCD == string.Empty ? new string[0] : Directory.GetFiles(pathCD);

                if (filesCD.Length != 0)
                {
                    // Picks the smallest file to keep the read short; the length check above
                    // guarantees First has an element.
                    var file = filesCD.OrderBy(f => new FileInfo(f).Length).First();
                    if (!string.IsNullOrEmpty(file) && File.Exists(file))
                    {
                        long sizeFile = new FileInfo(file).Length;

                        using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        {
                            // Example: a 40-byte file gives a 40-byte buffer, a 5000-byte file
                            // gives 100; a zero-length file gives an empty buffer and still
                            // passes.
                            byte[] buffer = new byte[sizeFile > 100
                                ? 100
                                : sizeFile]; //первые 100 байт, если файл больше, если меньше, то сколько есть

                            // The count returned by Read is not checked; getting through the read
                            // without an exception is what counts as a pass.
                            stream.Read(buffer, 0, buffer.Length);

                            //если проверка остановилась из-за взведения ошибочного состояния остановки (остановки отработки без исключений) -- завершаем работу 
                            //протянутыми линиями, чтобы не пробрасывать туда ошибочные состояния.
                            if (Success == SuccessState.Error)
                                return Success;
                            
                            _error = string.Format("Проверка привода CD-ROM {0} успешно завершена.", cdrom);
                            AppManager.Invoke(() => { lbError.TextAlign = ContentAlignment.MiddleLeft; });
                            
                            return SuccessState.Success;
                        }
                    }
                }
                // Reached when no file was found anywhere on the disc.
                _error = string.Format("Компакт-диск в приводе CD-ROM {0} пустой. Убедитесь, что компакт-диск не повреждён и содержит данные.", cdrom);
                AppManager.Invoke(() => { lbError.TextAlign = ContentAlignment.MiddleLeft; });
                
                return SuccessState.None;
            }
            catch (IOException)
            {
                // An IOException (for example no disc or drive not ready) returns None; TopLeft
                // alignment suits this multi-line text.
                _error = string.Format("Проверка привода CD-ROM {0} не пройдена." +
                    "\n - Проверьте, что привод CD-ROM {0} подключен к компьютеру и драйвер для него установлен корректно." +
                    "\n - Убедитесь, что в привод CD-ROM {0} вставлен компакт-диск." +
                    "\n - Убедитесь, что компакт-диск не повреждён и содержит данные." +
                    "\nЕсли для проверки используется корректный компакт-диск, замените привод CD-ROM или используйте для проведения экзамена другой компьютер.", cdrom);
                AppManager.Invoke(() => { lbError.TextAlign = ContentAlignment.TopLeft; });
                return SuccessState.None;
            }
            catch (Exception)
            {
                // Any other exception gets the same message but returns Error.
                _error = string.Format("Проверка привода CD-ROM {0} не пройдена." +
                    "\n - Проверьте, что привод CD-ROM {0} подключен к компьютеру и драйвер для него установлен корректно." +
                    "\n - Убедитесь, что в привод CD-ROM {0} вставлен компакт-диск." +
                    "\n - Убедитесь, что компакт-диск не повреждён и содержит данные." +
                    "\nЕсли для проверки используется корректный компакт-диск, замените привод CD-ROM или используйте для проведения экзамена другой компьютер.", cdrom);
                AppManager.Invoke(() => { lbError.TextAlign = ContentAlignment.MiddleLeft; });
                return SuccessState.Error;
            }
        }

        /// <summary>
        /// Получить путь до файла
        /// </summary>
        /// <param name="path">путь для поиска</param>
        /// <returns>путь до файла</returns>
        private string GetPathFile(string path)
        {
            // Depth-first search: the given directory is checked before its subdirectories.
            // Example: the root and \A are empty and \A\B has a file, so \A\B is returned.
            // Exceptions propagate to InitCdRom's catch blocks.
            var files = Directory.GetFiles(path);
            if (files.Length != 0) return path;
            var directories = Directory.GetDirectories(path);
            if (directories.Length != 0)
                foreach (string d in directories)
                {
                    var s = GetPathFile(d);
                    if (s != string.Empty)
                        return s;
                }
            return string.Empty;
        }

        /// <summary>
        /// Запуск прогресса чтения сd
        /// </summary>
        private void RunProgressBar()
        {
            TaskPool.WorkItem(() =>
            {
                // Runs on a pool thread; each pass posts an increment of 3 to the UI and sleeps 50
                // ms until _stopProgress is set.
                while (true)
                {
                    if (_stopProgress)
                        break;

                    AppManager.Invoke(() =>
                    {
                        this.Increment(3);
                    });

                    Thread.Sleep(50);
                }
            });
        }

        /// <summary>
        /// Порционное прибавление значения
        /// </summary>
        /// <param name="value">значение прибавляемое значение</param>
        private void Increment(int value)
        {
            // Wraps the bar: the width climbs 0, 3, … 456, then 459; the next call sees at least
            // 457, resets to 0 and adds 3, so one sweep is about 153 ticks.
            if (this.pnProgress.Width >= 457)
                this.pnProgress.Width = 0;
            this.pnProgress.Width += value;
        }

        /// <summary>
        /// Закрасить в красный
        /// </summary>
        private void FunllProgressRed()
        {
            // Makes the bar span its full designed width.
            this.pnProgress.Width = 457;
            this.pnProgress.BackColor = Color.Red;
        }

        /// <summary>
        /// Очистка прогресса
        /// </summary>
        private void ClearProgressBar()
        {
            // Width 0 in LimeGreen is the starting state before the check.
            this.pnProgress.Width = 0;
            this.pnProgress.BackColor = Color.LimeGreen;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Success keeps whatever the check set, or None if the dialog is closed before the
            // check finishes.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. pnProgress is 457 wide, the width the other methods treat as full.
        /// lbError starts with placeholder text that the cdRom constructor hides.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbHeader = new Label();
            this.cmdOK = new Button();
            this.lbError = new Label();
            this.pnProgress = new Panel();
            this.SuspendLayout();
            // 
            // lbHeader
            // 
            this.lbHeader.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbHeader.Location = new Point(12, 9);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new Size(456, 37);
            this.lbHeader.TabIndex = 0;
            this.lbHeader.Text = "Проверка работоспособности привода CD-ROM";
            this.lbHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(345, 226);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(123, 28);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "Закрыть";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // lbError
            // 
            this.lbError.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbError.ForeColor = Color.Red;
            this.lbError.Location = new Point(11, 89);
            this.lbError.Name = "lbError";
            this.lbError.Size = new Size(457, 134);
            this.lbError.TabIndex = 3;
            this.lbError.Text = "В приводе CD-ROM <Буква выбранного привода> отсутствует компакт-диск. Вставьте любой непустой компакт-диск и повторите проверку»";
            // 
            // pnProgress
            // 
            this.pnProgress.BackColor = Color.LimeGreen;
            this.pnProgress.Location = new Point(11, 68);
            this.pnProgress.Name = "pnProgress";
            this.pnProgress.Size = new Size(457, 13);
            this.pnProgress.TabIndex = 4;
            // 
            // CdForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 266);
            this.Controls.Add(this.pnProgress);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lbHeader);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CdForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Проверка привода CD-ROM";
            this.ResumeLayout(false);
        }
    }
}
