using System;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Регистрация стандартного ПО, предоставляемого участнику.
    /// </summary>
    public interface IRegAppsView : IWizardView
    {
        event Action OnCompleted;

        /// <summary>
        /// Asks to edit the entry (a new one to add).
        /// </summary>
        event Action<RegisteredSoftware> RegisterSoftware;

        /// <summary>
        /// Asks to load the list from the file.
        /// </summary>
        event Action<string> DownloadeRegisteredSowftware;

        /// <summary>
        /// Shows the current exam's list; with copyFromLastExam an empty list is filled from the
        /// last exam whose software was registered.
        /// </summary>
        void LoadRegisteredSoftware(bool copyFromLastExam);
    }
}
