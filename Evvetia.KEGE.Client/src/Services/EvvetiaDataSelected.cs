/*
 * Wraps the exam package chosen for one registration number as IEvvetiaData and restores a
 * candidate's progress from the local datasource. The constructor prepares the variant, finds the
 * registration and stamps its package number onto the PDF. It then sets the timer from the
 * configured duration and overrides the timer and the answers with any saved dumps for this
 * registration and exam. Saved records are matched by registration number and the current
 * ExamGlobalId, so the same number in another exam starts fresh.
 */
using Evvetia.Common.AutofacImpl;
using Evvetia.Integrations;
using Evvetia.Integrations.Extensions;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.KEGE.Client.Core.VersionConfiguration;
using Evvetia.Print.PdfHelper;
using Evvetia.Extension;
using Evvetia.Integrations.KegeMetadataEntities;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evvetia.KEGE.Client.Services
{
    public class EvvetiaDataSelected : IEvvetiaData
    {
        private readonly KegeMetaDataVariant _kegeVariant;
        public IVoiceEvvetiaWav[] EvvetiaWav { get; private set; }

        public int RemainingTime { get; set; }

        public bool StartAgain { get; private set; }

        public IVoiceEvvetiaRegistration EvvetiaRegistration { get; private set; }

        public int AnswerCount => _kegeVariant.Questions.Count(x => x.HasAnswer);

        public EvvetiaDataSelected(IVoiceEvvetiaItem selectedEvvetia, string registrationNumber, bool startAgain, bool tableModeControlled)
        {
            VariantCode = selectedEvvetia.VariantCode;
            _kegeVariant = selectedEvvetia.PrepareKegeVariant();
      
            EvvetiaWav = selectedEvvetia.VoiceEvvetiaWav;
            // Picks the registration record whose number matches; both Restore methods below read
            // it.
            EvvetiaRegistration = selectedEvvetia.RegistrationNumbers.FirstOrDefault(z => z.RegistrationNumber == registrationNumber);
            PdfPrepare pdfPrepare = new PdfPrepare();
            // Assumes the registration number exists in this package; otherwise EvvetiaRegistration is
            // null and this throws.
            PdfEvvetia = pdfPrepare.CreateLayer(EvvetiaRegistration.EvvetiaNumber, selectedEvvetia.PdfEvvetia, new System.Drawing.Printing.Margins(2,0,2,0));
            StartAgain = startAgain;

            // The configured duration is only a default, which RestoreRemainingTime replaces when
            // a saved value exists, so this order matters.
            RemainingTime = GetDuration();
            RestoreRemainingTime();
            // Runs after the variant is prepared, since it writes answers into that variant's
            // question objects.
            RestoreAnswersFromDb();

            TableModeControlled = tableModeControlled;
        }

        public IList<IMetadataQuestion> Tasks() => _kegeVariant.Questions;

        public int TasksCount => _kegeVariant.Questions.Count;

        /// <summary>
        /// For example, when IsOvz is true the timer starts from DurationOvz instead of Duration.
        /// </summary>
        public int GetDuration() => AutofacBuilder.Get<IVersionConfiguration>().IsOvz ? _kegeVariant.DurationOvz : _kegeVariant.Duration;

        public string EvvetiaTitle
        {
            get
            {
                if (EvvetiaRegistration != null)
                {
                    return " КИМ № " + EvvetiaRegistration.EvvetiaNumber + "   БР № " + EvvetiaRegistration.RegistrationNumber;
                }
                return "";
            }
        }
        public string FinishViewText => "Завершить экзамен";
        public byte[] PdfEvvetia { get; private set; }
        public bool IsDemoEvvetia => false;
        public bool TableModeControlled { get; set; }

        /// <summary>
        /// Questions are matched to saved records by one-based number, so index 0 looks up
        /// QuestionNumber 1. A found record overwrites the question's answer and timestamp. A
        /// missing one is created from the question's current answer, type, label and page, so
        /// every question has a record after this runs.
        /// </summary>
        private void RestoreAnswersFromDb()
        {
            for (var i = 0; i < _kegeVariant.Questions.Count; i++)
            {
                var answersDump = AutofacBuilder.Get<IVoiceDatasourceService>().Get<AnswersDump>(x => x.BrNumber == EvvetiaRegistration.RegistrationNumber
                    && x.QuestionNumber == i + 1 &&  x.ExamGlobalId == Events.GetAuditoriumInfo().ExamGlobalId);
                if (answersDump != null)
                {
                    _kegeVariant.Questions[i].AnswerSet(answersDump.GetAnswer(), answersDump.AnswerTimestamp); // ставим ответ
                }
                else
                {
                    answersDump = new AnswersDump(EvvetiaRegistration.RegistrationNumber, -1, i + 1,
                        _kegeVariant.Questions[i].AnswerGet(), _kegeVariant.Questions[i].AnswerType, _kegeVariant.Questions[i].Label,
                        _kegeVariant.Questions[i].PdfPageNumber, Events.GetAuditoriumInfo().ExamGlobalId);
                    AutofacBuilder.Get<IVoiceDatasourceService>().Save(answersDump);
                }
            }
        }

        /// <summary>
        /// The saved RemainingMinutes value replaces the duration outright; with no saved record
        /// the duration stays.
        /// </summary>
        private void RestoreRemainingTime()
        {
            var dump = AutofacBuilder.Get<IVoiceDatasourceService>().Get<RemainingMinutesDump>(x => x.BrNumber == EvvetiaRegistration.RegistrationNumber && x.ExamGlobalId == Events.GetAuditoriumInfo().ExamGlobalId);
            if (dump != null)
            {
                RemainingTime = dump.RemainingMinutes;
            }
        }

        public int VariantCode { get; private set; }
    }
}
