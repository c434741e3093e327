/*
 * Shows modal alert boxes for audio-equipment and microphone failures at the exam station. Each
 * box is wrapped in AppManager.Invoke and parented to AppManager.Owner. DataError is a plain
 * holder of four texts that EvvetiaValidatorService fills when it reports a failed check.
 */
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using System.Windows.Forms;
using System;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Parts of one error report: the validator puts the message type description into both Title
    /// and RedText when no KIM is found, or a sentence naming the file into RedText when metadata
    /// does not match.
    /// </summary>
    public class DataError
    {
        public string Title { get; set; }
        public string RedText { get; set; }
        public string Header { get; set; }
        public string Text { get; set; }
    }
    public static class MessageManager
    {
        public static void InvalidUnpluggerException()
        {
            AppManager.Invoke((System.Action)(() => MessageBox.Show(AppManager.Owner, "Обнаружен сбой в работе аудиооборудования: наушники не подключёны к рабочей станции.Обратитесь к организатору в аудитории.Ошибка устройства звукозаписи", "Станция КЕГЭ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
        }

        public static void InvalidPlayRecord()
        {
            AppManager.Invoke((System.Action)(() => MessageBox.Show(AppManager.Owner, "Обнаружен сбой в работе аудиооборудования: воспроизведение записи невозможно. Обратитесь к организатору в аудитории.", 
                "Станция КЕГЭ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
        }

        /// <summary>
        /// Returns the same text that InvalidMicrophoneExceprion shows, for callers that present it
        /// themselves.
        /// </summary>
        public static string InvalidMicrophoneError()
        {
            return Error();
        }

        public static void InvalidMicrophoneExceprion()
        {
            // The text is built before the delegate, so the closure captures only the finished
            // string.
            string error = Error();

            AppManager.Invoke((System.Action)(() =>
                MessageBox.Show(AppManager.Owner, error,
                "Станция КЕГЭ", MessageBoxButtons.OK, MessageBoxIcon.Error)));
        }
        /// <summary>
        /// One source for the microphone text, so the returned string and the displayed one cannot
        /// drift apart.
        /// </summary>
        private static string Error()
        {
            return "К компьютеру не подключены или не установлены в операционной системе устройства записи (отсутствует звуковая карта, повреждённый драйвер, работа через удалённый  доступ с некорректными настройками). Работа станции КЕГЭ невозможна, система будет закрыта. Без аудиооборудования доступны только функции экспорта ответов участников.  Восстановите работоспособность оборудования и заново запустите систему. ";
        }
        
        /// <summary>
        /// Unlike InvalidMicrophone, pressing OK here leads on to a password prompt whose success
        /// interrupts the exam.
        /// </summary>
        public static void InvalidErrorExam()
        {
            AppManager.Invoke((System.Action)(() =>
            {
                if (MessageBox.Show(AppManager.Owner, "Обнаружен сбой в работе аудиооборудования: микрофон не подключен к рабочей станции. Продолжение сдачи экзамена невозможно. Обратитесь к организатору в аудитории. ", "Ошибка устройства звукозаписи", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    // The password is passed as a delegate over the Autofac-resolved configurator
                    // rather than as a fixed value.
                    var form = new InputForm(() => Evvetia.Common.AutofacImpl.AutofacBuilder.Get<Wizard.Configuration.IConfigurator>().Application.Password);

                    // The handler is attached before the form is first shown, so the first success
                    // already triggers InterrupExamAction.
                    form.Success += () => Evvetia.Common.AutofacImpl.AutofacBuilder.Get<Wizard.Configuration.IConfigurator>().Application.InterrupExamAction();
                    // The form is shown again after every close until it reports IsSuccess, so
                    // closing it any other way just reopens it.
                    while (!form.IsSuccess)
                    {
                        form.Dialog(AppManager.Owner);
                    }
                }

            }));
        }

        public static void InvalidMicrophone()
        {
            AppManager.Invoke((System.Action)(() =>
                 MessageBox.Show(AppManager.Owner, "Обнаружен сбой в работе аудиооборудования: микрофон не подключен к рабочей станции. Продолжение сдачи экзамена невозможно. Обратитесь к организатору в аудитории.", 
                 "Ошибка устройства звукозаписи", MessageBoxButtons.OK, MessageBoxIcon.Error)));

        }
        public static void InvalidPlayers()
        {
            AppManager.Invoke((System.Action)(() =>
                 MessageBox.Show(AppManager.Owner, "Обнаружен сбой в работе аудиооборудования: наушники не подключены. Обратитесь к организатору в аудитории.", 
                 "Ошибка устройства звукозаписи", MessageBoxButtons.OK, MessageBoxIcon.Error)));

        }
    }
}
