namespace Evvetia.KEGE.Client.Wizard.Enum
{
    /// <summary>
    /// Тип шага мастера. The breadcrumb lists the steps of one type. Forward navigation passes
    /// over every step whose value is above 100: those are side steps reached only by a jump.
    /// </summary>
    public enum WizardType
    {
        /// <summary>
        /// Подготовка станции техническим специалистом.
        /// </summary>
        TechSpec = 1,

        /// <summary>
        /// Проведение экзамена в аудитории.
        /// </summary>
        Organizator = 2,

        /// <summary>
        /// Вспомогательные шаги подготовки (регистрация ПО, технический КИМ).
        /// </summary>
        TechSpecAdditional = 101
    }
}
