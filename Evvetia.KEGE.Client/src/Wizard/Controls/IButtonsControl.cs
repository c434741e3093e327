using Evvetia.KEGE.Client.Wizard.Configuration;
using System;


namespace Evvetia.KEGE.Client.Wizard.Controls
{
    /// <summary>
    /// The Next and Back button panel of the wizard, with its events and display settings.
    /// </summary>
    public interface IButtonsControl
    {
        event Action OnBack;
        event Action OnNext;
        event Action OnClose;

        void SetNextButtonText(string text);
        void SetBackButtonText(string text);

        /// <summary>
        /// Отключить кнопку.
        /// </summary>
        /// <param name="disable"></param>
        /// <param name="buttons"></param>
        void DisableButtons(bool disable, params ButtonType[] buttons);

        void HideBackButton(bool hide);

        /// <summary>
        /// Hides or shows the whole button panel, while HideBackButton hides only Back.
        /// </summary>
        void HidePanelButton(bool hide);

        /// <summary>
        /// Зеленим кнопку. Эта кнопка будет выоплняться, как кнопка Enter.
        /// </summary>
        /// <param name="ok"></param>
        void SetNextGreen(bool ok);

    }
}
