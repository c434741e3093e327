using System;
using Evvetia.Integrations.EvvetiaInterface;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Показ технического КИМ в экзаменационном окне.
    /// </summary>
    public interface IDemoEvvetiaShowView : IWizardView
    {
        Action OnPreviosWindow { get; set; }

        void ShowPage(IEvvetiaData demokim, string workingDir);
    }
}
