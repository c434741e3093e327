/*
 * Checks a list of participant answers and collects one result record per error or per successful
 * answer. BeginCheckDisk clears the results, attaches the class's own handlers to its internal
 * progress and finished events, then runs CheckResults on the calling thread. CheckResults
 * validates each answer through CheckFile and raises the progress event, whose handler records the
 * outcome and forwards it to OnProgressChanged. After the last answer the finished event fires;
 * its handler detaches both handlers and reports the collected list through OnCheckCompleted.
 */
using Evvetia.Extension;
using System;
using System.Collections.Generic;
using System.Collections;

using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Dto;

namespace Evvetia.KEGE.Client.Core.Loggers
{
    /// <summary>Класс для проверки экспортированных ответов участников.</summary>
    internal sealed class ExportRecords : IExportRecords
    {
        #region Private and Protected Members

        /// <summary>Результат проверки диска.</summary>
        private readonly List<KeyValuePair<Tuple<Answer, string, string, string>, bool>> _result;

        #endregion

        /// <summary>Событие срабатывает по окончанию проверки ответов на диске KEGE.</summary>
        public event EventHandler<CheckStateEventArgs> OnCheckCompleted;

        /// <summary>Событие срабатывает при изменении прогресса проверки диска.</summary>
        public event EventHandler<KegeCheckDiskProgressEventArgs> OnProgressChanged;

        /// <summary>Событие, срабатывает при завершении проверки диска КЕГЕ.</summary>
        public event EventHandler<KegeCheckDiskFinishedEventArgs> CheckDiskFinished;

        /// <summary>Событие, срабатывает при проверке папки диска КЕГЕ.</summary>
        public event EventHandler<KegeCheckDiskProgressEventArgs> CheckDiskProgress;

        /// <summary>Результат проверки.</summary>
        public IEnumerable<KeyValuePair<Tuple<Answer, string, string, string>, bool>> Result
        {
            // Returns the live list, not a copy, so holders see the next BeginCheckDisk clear and
            // refill it.
            get { return _result; }
        }

        /// <summary>Конструктор класса <c>ExportRecords</c> объекта.</summary>
        public ExportRecords()
        {
            _result = new List<KeyValuePair<Tuple<Answer, string, string, string>, bool>>();
        }

        #region Public Members

        /// <summary>Метод, запускающий проверку ответов участников.</summary>
        public void BeginCheckDisk(List<Answer> answers)
        {
            // Results from an earlier run are dropped here, so each run starts from an empty list.
            _result.Clear();

            // The handler must be attached before CheckResults runs, since that loop raises the
            // event synchronously.
            CheckDiskProgress += ExamManager_CheckDiskProgress;

            CheckDiskFinished += ExamManager_CheckDiskFinished;

            CheckResults( answers );
        }

        #region Non-Public Members

        /// <summary>Метод, проверяющий каждый ответ из списка.</summary>
        private void CheckResults(List<Answer> answers)
        {
            //	Количество папок папок для проверки
            int dirCount = answers.Count;

            // Indexes passed to CheckFile are 1-based: with 3 answers the events report 1 of 3, 2
            // of 3 and 3 of 3; an empty list raises only the finished event.
            for (int i = 0; i < answers.Count; i++)
            {
                //	Запустить проверку папки
                KegeCheckDiskProgressEventArgs args = CheckFile( i+1, dirCount, answers[i]);

                //	Если событие существует, то вызвать её
                if (CheckDiskProgress != null)
                    CheckDiskProgress(this, args);
            }

            CheckDiskFinished?.Invoke( this, new KegeCheckDiskFinishedEventArgs() );
        }

        /// <summary>Метод проверки папки. Всегда возвращает <c>null</c>.</summary>
        public List<string> CheckFolder(string folderPath)
        {
            return null;
        }

        /// <summary>Метод, который проверяет файл ответа участника.</summary>
        public static KegeCheckDiskProgressEventArgs CheckFile(int fileIndex, int fileCount, Answer answer)
        {
            // A null answer makes the property read throw; the catch turns that into the same
            // error text.
            KegeCheckDiskProgressEventArgs args = new KegeCheckDiskProgressEventArgs( fileIndex, fileCount, answer );
            try
            {
                if (answer.WorkstationExam == null)
                {
                    args.Errors.Add("Файл не читается");
                    args.HasErrors = true;
                }
            }
            catch
            {
                args.Errors.Add("Файл не читается");
                args.HasErrors = true;
            }

            return args;
        }

        #endregion

        #region Event handlers

        /// <summary>Обработчик завершения проверки диска КЕГЕ.</summary>
        private void ExamManager_CheckDiskFinished(object sender, KegeCheckDiskFinishedEventArgs e)
        {
            // Detaching here lets the next BeginCheckDisk attach the handlers again without every
            // result being recorded twice.
            CheckDiskProgress -= ExamManager_CheckDiskProgress;
            CheckDiskFinished -= ExamManager_CheckDiskFinished;

            if (OnCheckCompleted != null)
            {
                CheckStateEventArgs args = new CheckStateEventArgs();
                // The finished arguments raised by CheckResults carry no Error, so that run
                // reports Success.
                if (e.Error != null)
                {
                    args.CheckState = CheckState.Error;
                    args.Exception = e.Error;
                }
                else
                {
                    args.CheckState = CheckState.Success;
                }
                // The completed arguments refer to the same list that Result exposes.
                args.Result = Result;
                OnCheckCompleted(this, args);
            }
        }

        /// <summary>Обработчик процесса проверки диска КЕГЕ.</summary>
        private void ExamManager_CheckDiskProgress(object sender, KegeCheckDiskProgressEventArgs e)
        {
            // В случае, если папка участника имеет ошибки, то отобразить ошибки
            if (e.HasErrors)
            {
                foreach(string error in e.Errors)
                { 
                    // Each error becomes its own entry: the answer, the error text, guidance to
                    // repeat the export, the file path, and true as the failure flag. The
                    // null-conditional covers a null answer, which always lands in this branch.
                    _result.Add( new KeyValuePair<Tuple<Answer, string, string, string>, bool>( new Tuple<Answer, string, string, string>(e.Answer, error, "Невозможно произвести проверку целостности записанных файлов. Повторите, пожалуйста, экспорт с данной станции КЕГЭ", e.Answer?.FullFileName), true) );
                }
            }
            else
            {
                // The answer is not null here, since a null answer always produces an error in
                // CheckFile; false marks success.
                _result.Add( new KeyValuePair<Tuple<Answer, string, string, string>, bool>( new Tuple<Answer, string, string, string>(e.Answer, "Успешно", $"Проверка выполнена.", e.Answer.FullFileName ), false) );
            }

            if (OnProgressChanged != null)
            {
                // Forwarded only after the result is recorded, so subscribers already see this
                // answer in Result.
                OnProgressChanged(this, e);
            }
        }

        #endregion

        #endregion
    }
}
