using System;
using System.Windows.Forms;

namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Progress of the saved answers check.
    /// </summary>
    public interface IVerificationForm
    {
        void Max(int max);

        void CountObject(int count);

        void SetProgress(int value);

        void VerificationObject(int current);

        void OnCompleted();

        /// <summary>
        /// Shows the progress modally and runs the check behind it; returns when it is done.
        /// </summary>
        void StartProcess(Action process, IWin32Window owner);
    }
}
