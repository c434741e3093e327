/*
 * Static helpers for background execution, fatal-error handling, free-space checks and error
 * dialogs. AsyncSave and AsyncRun both queue work on the thread pool, while AsyncRunLong starts a
 * dedicated background thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Evvetia.Common.AutofacImpl;
using Evvetia.Kege.Datasource;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Wizard.Dialogs;

namespace Evvetia.KEGE.Client.Services
{
    public static class EnvironmentService
    {
        public static void AsyncSave(Action action)
        {
            AsyncCompute(action);
        }

        /// <summary>
        /// A null action throws here, synchronously, before anything is queued.
        /// </summary>
        private static void AsyncCompute(Action action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            ThreadPool.QueueUserWorkItem(state =>
            {
                action();
            });
        }
        
        public static void AsyncRun(Action action)
        {
            AsyncCompute(action);
        }

        public static void AsyncRunLong(Action action)
        {
            // IsBackground lets the process exit without waiting for this thread.
            new Thread(() =>
            {
                action();
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Handles only two exception types and ignores all others. A missing file ends the
        /// application after a message, and a damaged database offers a restart.
        /// </summary>
        public static void FilterException(Exception exceptionFileter)
        {
            if (exceptionFileter is FileNotFoundException)
            {
                MessageBox.Show("Критическая ошибка, приложение будет закрыто",
                    "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            if (exceptionFileter is FailDatabaseException)
            {
                var result = MessageBox.Show("Файл базы данных поврежден. Перезапустить приложения?",
                    "Ошибка файла базы данных", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                if (result == DialogResult.OK)
                {
                    // The database file is removed before the restart, so the restarted
                    // application does not open the damaged file again.
                    AutofacBuilder.Get<IAppEnvironment>().RemoveDbFile();
                    AutofacBuilder.Get<IAppEnvironment>().Restart();
                }
                else
                {
                    Application.Exit();
                }
            }
        }

        public static bool IsAvailableOnDrive(DriveInfo drive, long space)
        {
            // The comparison is strictly greater: with exactly space bytes free the result is
            // false.
            return drive.AvailableFreeSpace > space;
        }

        public static void ErrorDialog(string message)
        {
            new ErrorDialog(message).ShowDialog();
        }
    }
}
