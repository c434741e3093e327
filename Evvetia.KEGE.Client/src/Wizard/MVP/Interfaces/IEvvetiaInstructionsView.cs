using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Инструкция участнику: the instruction PDF and a button to go on.
    /// </summary>
    public interface IEvvetiaInstructionsView : IWizardView
    {
        event Action Next;

        bool HeaderShow { get; set; }

        bool IsOvz { get; set; }

        string NextButtonText { get; set; }

        void ShowPage(byte[] pdf);
    }
}
