/*
 * Registration number entry view: Barcode exposes the entered number, Next and CloseExam report
 * requests, and ClearForm resets the form for a subject name.
 */
using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Ввод номера бланка регистрации.
    /// </summary>
    public interface IRegistrationNumberView : IWizardView
    {
        event Action Next;
        event Action CloseExam;

        string Barcode { get; }

        void ClearForm(string subjectName);
    }
}
