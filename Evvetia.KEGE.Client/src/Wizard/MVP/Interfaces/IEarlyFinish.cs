using System;
using System.Collections.Generic;
using Evvetia.KEGE.Client.Services;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Controls;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Досрочное завершение экзамена: the answers to review before finishing.
    /// </summary>
    public interface IEarlyFinish : IWizardView
    {
        event Action OnNextView;
        event Action OnPrev;

        void InitData(EvvetiaDataSelected variant);
        void SetAnswers(IEnumerable<AnswerTableDto> answers);
        void SetEvvetiaBr(string evvetiaNumber, string brNumber);

        /// <summary>
        /// remainingTime is in minutes.
        /// </summary>
        void EarlyFinishShowRemainingTime(int remainingTime);
    }
}
