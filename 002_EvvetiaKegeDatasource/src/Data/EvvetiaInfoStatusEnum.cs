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
        AnswerProtocol
    }
}
