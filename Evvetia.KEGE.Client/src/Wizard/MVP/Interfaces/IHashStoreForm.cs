/*
 * Declares the finished-exam view. The presenter fills in the subject, form numbers, answer
 * checksum and answer count, reads the typed password, and listens for moving on or for opening
 * the protocol.
 */
using System;
using Evvetia.KEGE.Client.Wizard.Base;

namespace Evvetia.KEGE.Client.Wizard.MVP.Interfaces
{
    /// <summary>
    /// Экзамен закончен: контрольная сумма ответов и пароль технического специалиста.
    /// </summary>
    public interface IHashStoreForm : IWizardView
    {
        event Action OnNextView;
        event Action OnProtocol;

        void SetEvvetiaBr(string evvetiaNumber, string brNumber);
        void SetSubject(string subjectName);
        void ShowAnswersHash(string hashString);
        void ShowAnswerCounter(int answersCount, int questionsCount);
        string GetPassword();
    }
}
