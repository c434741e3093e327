using System;
using System.Collections.Generic;
using Evvetia.KEGE.Client.Core.Entity;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Сохранение ответов участников на флеш-накопитель.
    /// </summary>
    public interface ISaveResultView : IWizardView
    {
        /// <summary>
        /// Raised with the root of the chosen drive.
        /// </summary>
        event Action<string> OnSaveToDrive;
        event Action OnExport;

        void InitData(List<WorkstationExam> data);

        /// <summary>
        /// Brings the "saved" marks up to date with the records.
        /// </summary>
        void SetCheckBox();
    }
}
