// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): the variant an ExaminationControl
// shows: PDF, tasks, registration, remaining time and attached files.
using System.Collections.Generic;

namespace Evvetia.Integrations.EvvetiaInterface
{
    public interface IEvvetiaData
    {
        bool IsDemoEvvetia { get; }
        IVoiceEvvetiaRegistration EvvetiaRegistration { get; }
        string EvvetiaTitle { get; }
        string FinishViewText { get; }
        int TasksCount { get; }
        /// <summary>Tasks that hold an answer now.</summary>
        int AnswerCount { get; }
        IList<IMetadataQuestion> Tasks();
        /// <summary>Minutes left.</summary>
        int RemainingTime { get; set; }
        /// <summary>Minutes the exam lasts.</summary>
        int GetDuration();
        byte[] PdfEvvetia { get; }
        IVoiceEvvetiaWav[] EvvetiaWav { get; }
    }
}
