using System;

namespace Evvetia.KEGE.Client.Core.ExportEventArgs
{
    /// <summary>
    /// Класс предоставляет данные для события ExportCompletedEventHandler.
    /// </summary>
    public class ExportCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Содержит ли результат экспорта ошибки. <c>True</c>, если экспорт привел к ошибкам. Иначе, <c>false</c>.
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// Текст возникшей ошибки.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Номера загруженных бланков.
        /// </summary>
        public string[] Blanks { get; set; }


    }
}
