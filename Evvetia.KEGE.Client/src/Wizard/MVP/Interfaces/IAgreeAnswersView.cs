/*
 * Answer-review view: the presenter pushes the numbers, answer table, hash, counts and agreement
 * state in through the Set and Show methods, and the view reports back through OnNextView and
 * OnNotAgree.
 */
using System;
using System.Collections.Generic;
using Evvetia.KEGE.Client.Wizard.Base;
using Evvetia.KEGE.Client.Wizard.Controls;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Ознакомление участника с ответами и контрольной суммой.
    /// </summary>
    public interface IAgreeAnswersView : IWizardView
    {
        event Action OnNextView;
        event Action OnNotAgree;

        void SetEvvetiaBr(string evvetiaNumber, string brNumber);
        void ShowAnswersHash(string hashString);
        void ShowAnswerCounter(int answersCount, int questionsCount);
        void SetAnswers(IEnumerable<AnswerTableDto> answers);
        void SetAgree(bool agree);
    }
}
