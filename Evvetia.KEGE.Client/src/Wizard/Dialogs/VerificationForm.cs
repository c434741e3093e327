/*
 * Shows the progress of checking saved answers in a modal window that has no close box.
 * StartProcess runs the given work on a pool task once the window is shown. When that task ends in
 * any way, including a fault, OnCompleted is posted to the UI thread and closes the window.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Проверка сохраненных ответов: progress bar and counters. The check runs on a worker
    /// thread; the window closes when the check reports completion or the worker ends.
    /// </summary>
    public class VerificationForm : Form, IVerificationForm
    {
        private readonly ProgressBar _progress;
        private readonly Label _lblCount;
        private readonly Label _lblCurrent;
        private int _count;

        public VerificationForm()
        {
            DialogLayout.Frame(this, "Проверка сохраненных ответов", 440, 120, false);
            // Without a control box the user cannot close the window before the check ends.
            ControlBox = false;

            _lblCount = new Label { Location = new Point(20, 15), Size = new Size(400, 20) };
            _lblCurrent = new Label { Location = new Point(20, 40), Size = new Size(400, 20) };
            _progress = new ProgressBar { Location = new Point(20, 70), Size = new Size(400, 22) };
            Controls.Add(_lblCount);
            Controls.Add(_lblCurrent);
            Controls.Add(_progress);
        }

        public void Max(int max)
        {
            _progress.Maximum = max;
        }

        public void CountObject(int count)
        {
            _count = count;
            _lblCount.Text = $"Всего ответов: {count}";
        }

        public void SetProgress(int value)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, so the value is clamped: with
            // Maximum 50, 60 shows as 50 and -1 as 0.
            _progress.Value = Math.Min(Math.Max(value, _progress.Minimum), _progress.Maximum);
        }

        public void VerificationObject(int current)
        {
            // Uses the total stored by CountObject; before that call the total reads 0.
            _lblCurrent.Text = $"Проверяется ответ {current} из {_count}";
        }

        public void OnCompleted()
        {
            // Does nothing if the window is not visible, for example when it is already closed.
            if (Visible)
            {
                Close();
            }
        }

        public void StartProcess(Action process, IWin32Window owner)
        {
            // Subscribing before ShowDialog starts the work only after the window is on screen, so
            // the completion always finds a dialog to close.
            Shown += (s, e) => Task.Run(process).ContinueWith(t =>
            {
                // The continuation runs on a pool thread, and BeginInvoke needs a live handle, so
                // the handle is checked first.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke((Action)OnCompleted);
                }
            });
            // Blocks until OnCompleted closes the window.
            ShowDialog(owner);
        }
    }
}
