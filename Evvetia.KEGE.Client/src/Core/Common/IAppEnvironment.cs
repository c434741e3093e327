namespace Evvetia.KEGE.Client.Core.Common
{
    /// <summary>
    /// Startup environment services: fonts, culture, database check and restart.
    /// </summary>
    public interface IAppEnvironment
    {
        void FontInit();
        string Build();
        void SetCulture();
        /// <summary>
        /// The result tells the caller whether to exit, restart or continue.
        /// </summary>
        AppState IsValidDatabase();
        void Restart();

        /// <summary>
        /// Определение версии операционной системы
        /// </summary>
        /// <returns>OsVersionVoice - выбор кнопок записи и прослушивания звука</returns>
        OsVersionVoice CurrentOperatingSystem();

        /// <summary>
        /// Используется при получении пакета с ЭМ из консоли эксперта
        /// </summary>
        void RemoveDbFile();

        /// <summary>
        /// Запись факта внесения изменений в результаты экзамена - используется только при системной проверке локального диска на соответствие сформированным ответам
        /// </summary>
        bool RecordChange { get; set; }
    }
}
