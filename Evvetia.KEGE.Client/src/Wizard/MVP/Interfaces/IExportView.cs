/*
 * Export view contract, internal to the assembly: the view asks for checks and export on a chosen
 * drive and for saving errors. The presenter feeds results back through Report and the Reset and
 * state methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Evvetia.KEGE.Client.Dto;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Экспорт пакета с ответами участников.
    /// </summary>
    internal interface IExportView : IWizardView
    {
        event Action OnBack;
        event Action<DriveInfo> OnCheckWorks;
        event Action<DriveInfo> OnExport;
        event Action<IEnumerable<ExpotExamItem>, string> OnSaveErrors;

        void Report(DriveInfo drive, IEnumerable<KeyValuePair<Tuple<Answer, string, string, string>, bool>> source);
        void ResetCheckResults();
        void ResetSkipCheckAnswers();
        void ClearCheckTokenStatus();
        void SetCertPackageState(bool isLoaded);
    }
}
