/*
 * Builds and shows the participant's answer protocol at the end of the exam. DisplayStep reads the
 * last EvvetiaInfo and turns its stored AnswersDump rows into ProtocolAnswer items inside a
 * KegeReportModel. It then has IReportService generate the PDF behind a waiting form, stores the
 * result in that record and hands it to the view. When the view asks to move on, the record's
 * status becomes End and the wizard advances.
 */
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Extensions;
using Evvetia.Common.Infrastructure;
using Evvetia.Integrations.Enums;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Services.Reports;
using Evvetia.KEGE.Client.Wizard.Controls;
using Evvetia.KEGE.Client.Wizard.Dialogs;
using Evvetia.KEGE.Client.Wizard.Enum;
using Evvetia.KEGE.Client.Wizard.MVP.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.MVP.Presenters
{
    /// <summary>
    /// This is the final step. It builds a PDF protocol from the stored answers, stores it in the
    /// last EvvetiaInfo and shows it.
    /// </summary>
    internal class AnswersProtocolPresenter : WizardPresenterBase<IAnswersProtocol>
    {
        public override string StepName { get; } = "Протокол ответов участника";

        private readonly IReportService _reportService;

        public AnswersProtocolPresenter(IVoiceDatasourceService datasource, ILogger logger, IReportService reportService, Type form, WizardType wizardType)
            : base(datasource, logger, form, wizardType)
        {
            _reportService = reportService;
            View.OnNextView += View_OnNextView;
        }

        /// <summary>
        /// Reloads the last EvvetiaInfo, marks it End and saves it before the wizard moves to the
        /// next step.
        /// </summary>
        private void View_OnNextView()
        {
            var evvetiaInfo = Events.GetLastEvvetiaInfo();
            evvetiaInfo.Status = EvvetiaInfoStatusEnum.End;
            Events.SaveEvvetiaInfo(evvetiaInfo);
            ToNextStep();
        }

        public override void DisplayStep()
        {
            var evvetiaInfo = Events.GetLastEvvetiaInfo();
            // Only dumps with the record's registration number and the current auditorium's
            // ExamGlobalId are taken. An AnswerTimestamp of -1 sets HasAnswer to false. Table
            // answers get an HTML non-breaking space as their plain answer, while other answers
            // use cell [0,0]. AnswerTable is built for every answer type.
            var answers =
                AutofacBuilder.Get<IVoiceDatasourceService>().GetAll<AnswersDump>(x => 
                    x.BrNumber == evvetiaInfo.RegistrationNumber 
                    && x.ExamGlobalId == Events.GetAuditoriumInfo().ExamGlobalId)
                    .Select(x =>
                    new ProtocolAnswer()
                    {
                        Number = x.QuestionNumber,
                        HasAnswer = x.AnswerTimestamp != -1,
                        IsTable = x.Answertype == AnswerType.Table,
                        Answer = x.Answertype != AnswerType.Table ? x.GetAnswer()[0, 0] : "&nbsp;",
                        AnswerTable = BuildAnswerTable(x.GetAnswer())
                    })
                    .OrderBy(x => x.Number)
                    .ToList();

            // AnswersCount reads like "5 из 10". CreateDate is the AgreeResult time as dd.MM.yyyy
            // HH:mm:ss, or empty with HasAgreeResult false when there is none.
            var protocolModel = new KegeReportModel
            {
                EvvetiaNumber = evvetiaInfo.EvvetiaNumber,
                RegistrationNubmer = evvetiaInfo.RegistrationNumber,
                ExamDate = Events.GetAuditoriumInfo().CurrentDateExam(),
                AnswersCount = $"{evvetiaInfo.AnswerCount} из {evvetiaInfo.TaskCount}",
                CreateDate = evvetiaInfo.AgreeResult?.ToString("dd.MM.yyyy HH:mm:ss") ?? "",
                HasAgreeResult = evvetiaInfo.AgreeResult != null,
                CheckSum = evvetiaInfo.CheckSum,
                Answers = answers
            };

            var _waiting = new WaitingForm(showLock: false);

            var wp = new WorkerProcessor(_waiting);
            wp.OnComplete += arg =>
            {
                _waiting.Hide();
            };

            // The PDF is generated on the worker and saved to EvvetiaInfo before the view is updated.
            // SetProtocol is marshalled to the UI thread through DoInvoke.
            wp.RunProcess(() =>
            {
                var pdf = _reportService.GenerateReport(protocolModel);
                // The record read at the start of DisplayStep gets the PDF and the local creation
                // time before it is saved.
                evvetiaInfo.PdfProtocol = pdf;
                evvetiaInfo.PdfProtocolCreated = DateTime.Now;
                Events.SaveEvvetiaInfo(evvetiaInfo);
                ((Control)CurrentView).DoInvoke(() =>
                {
                    View.SetProtocol(pdf);
                });
            });

            // Shows the waiting message over the current view. base.DisplayStep runs only after
            // this call returns.
            _waiting.Run((IWin32Window)this.CurrentView, "Подождите, идет формирование протокола...", true);
            base.DisplayStep();
        }

        /// <summary>
        /// Transposes the grid so that each inner list holds one column, read from row 0 down, with
        /// null cells as empty strings, padded to at least six entries. A 2×3 array gives 3 lists,
        /// each with 2 values and 4 empty strings. A null array gives an empty list, and columns
        /// longer than six are kept whole.
        /// </summary>
        private IEnumerable<IEnumerable<string>> BuildAnswerTable(string[,] answer)
        {
            var result = new List<List<string>>();
            if (answer != null)
            {
                var rows = answer.GetLength(0);
                var cols = answer.GetLength(1);

                for (int col = 0; col < cols; col++)
                {
                    var val = new List<string>();
                    for (int row = 0; row < rows; row++)
                    {
                        val.Add(answer[row, col] ?? "");
                    }

                    while (val.Count < 6)
                    {
                        val.Add("");
                    }

                    result.Add(val);
                }
            }
            return result;
        }

        /// <summary>
        /// The last step counts as completed at once, with the wizard chrome hidden and full-screen
        /// display.
        /// </summary>
        public override bool IsStepCompleted => true;
        public override string Description => StepName;
        public override string SelectedExamTitle => "Экзамен закончен";
        public override bool FinishPrintIsVisible => false;
        public override bool WizardButtonsIsVisible => false;
        public override bool WizardHeaderIsVisible => false;
        public override bool WizardBreadcumbIsVisible => false;
        public override bool ShowInFullScreenMode => true;
    }

    /// <summary>
    /// One protocol row: the question number, whether it was answered, the single answer text and,
    /// for tables, the columns from BuildAnswerTable.
    /// </summary>
    public class ProtocolAnswer
    {
        public int Number { get; set; }

        public bool HasAnswer { get; set; }

        public IEnumerable<IEnumerable<string>> AnswerTable { get; set; }

        public bool IsTable { get; set; }

        public string Answer { get; set; }
    }
}
