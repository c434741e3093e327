using System.ComponentModel;

namespace Evvetia.Kege.Datasource.Data
{
    /// <summary>
    /// EvvetiaInfo.Status stamps a time only for Exam and Ended. None is 0, so a EvvetiaInfo whose status
    /// was never set reads as not found.
    /// </summary>
    public enum EvvetiaInfoStatusEnum
    {
        [Description("Экзамен не найден")]
        None = 0,
        [Description("Проверка номера")]
        CheckNumber,
        [Description("Запись номера КИМ")]
        RecordNumber,
        [Description("Инструкция")]
        Instruction,
        [Description("Начало экзамена")]
        StartExam,
        [Description("Экзамен")]
        Exam,
        [Description("Прослушивание ответов")]
        Listening,
        [Description("Закончен")]
        Ended,
        [Description("Ожидает подтверждения участником")]
        WaitAgree,
        [Description("Просмотр протокола ответов")]
        AnswerProtocol,

        // Names the client uses. A name for the same state as one above shares its value, so the
        // exam starts (begin time) at ExamStarted and ends (end time) at ExamStartProtocolReady, the
        // state that both an early finish and a time-out reach before the participant agrees.
        [Description("Запись номера КИМ")]
        Registrated = RecordNumber,
        [Description("Инструкция")]
        WaitAnswer = Instruction,
        [Description("Начало экзамена")]
        Verified = StartExam,
        [Description("Экзамен")]
        ExamStarted = Exam,
        [Description("Экзамен")]
        Start = Exam,
        [Description("Закончен")]
        ExamStartProtocolReady = Ended,
        [Description("Закончен")]
        Saved = Ended,
        [Description("Просмотр протокола ответов")]
        AnswerSaved = AnswerProtocol,
        [Description("Просмотр протокола ответов")]
        AgreeAnswers = AnswerProtocol,
        [Description("Ожидает проверки КИМ")]
        WaitStartEvvetia = 10,
        [Description("КИМ проверен, ожидает активации")]
        CheckedVerifide = 11,
        [Description("КИМ проверен, ожидает активации")]
        WaitActivatin = CheckedVerifide,
        [Description("Досрочное завершение")]
        ExamFinished = 12,
        [Description("Экзамен завершён")]
        End = 13,
        [Description("Экзамен завершён")]
        IsDone = End
    }
}
