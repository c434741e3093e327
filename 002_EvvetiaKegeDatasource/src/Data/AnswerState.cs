using System.ComponentModel;

namespace Evvetia.Kege.Datasource.Data
{
    public enum AnswerState
    {
        /// <summary>
        /// Descriptions hold the station verdict text shown to users. None has an empty one and
        /// displays blank.
        /// </summary>
        [Description("")]
        None,
        [Description("Рабочая станция может быть использована для проведения экзамена без фоновой мелодии")]
        MayBe,
        [Description("Рабочая станция не должна использоваться для проведения экзамена")]
        No,
        [Description("Рабочая станция может быть использована для проведения экзамена")]
        Yes,
        [Description("Паспорт и акт не сохранены")]
        NotSave
    }
}
