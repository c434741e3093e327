using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Оценка качества записи.
    /// </summary>
    public interface IRecordResultView : IWizardView
    {
        event Action OnComplete;
    }
}
