/*
 * Lists the verdicts for a workstation check, each with a Description text. The base members take
 * the values 0 to 4. The later names are aliases that share those values and repeat the same
 * Description, so whichever name a value resolves to, the text is the same.
 */
using System.ComponentModel;

namespace Evvetia.Kege.Datasource.Data
{
    public enum AnswerState
    {
        [Description("")]
        None,
        [Description("Рабочая станция может быть использована для проведения экзамена без фоновой мелодии")]
        MayBe,
        [Description("Рабочая станция не должна использоваться для проведения экзамена")]
        No,
        [Description("Рабочая станция может быть использована для проведения экзамена")]
        Yes,
        [Description("Паспорт и акт не сохранены")]
        NotSave,

        // Names the client uses; a name for the same verdict as one above shares its value.
        [Description("")]
        Неуказан = None,
        [Description("Рабочая станция может быть использована для проведения экзамена без фоновой мелодии")]
        ЕстьЗамечания = MayBe,
        [Description("Рабочая станция не должна использоваться для проведения экзамена")]
        Отклонен = No,
        [Description("Рабочая станция не должна использоваться для проведения экзамена")]
        Returns = No,
        [Description("Рабочая станция может быть использована для проведения экзамена")]
        НеПодписан = Yes,
        [Description("Рабочая станция может быть использована для проведения экзамена")]
        Ok = Yes,
        [Description("Рабочая станция может быть использована для проведения экзамена")]
        SendPassport = Yes,
        [Description("Паспорт и акт не сохранены")]
        Error = NotSave,
        /// <summary>
        /// Подписан takes 5, one past NotSave, so it is a value of its own apart from every verdict
        /// above, and it has no Description.
        /// </summary>
        Подписан = 5
    }
}
