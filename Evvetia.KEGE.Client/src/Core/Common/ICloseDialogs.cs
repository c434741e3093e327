using System;

namespace Evvetia.KEGE.Client.Core.Common
{
    /// <summary>
    /// Интерфейс, при закрытии приложения, закрывает все открытые диалоги приложения.
    /// </summary>
    public interface ICloseDialogs
	{
        /// <summary>
        /// Raised by OnClose so that every open dialog can close itself when the application shuts
        /// down.
        /// </summary>
        event Action Close;

        void OnClose();
    }
}
