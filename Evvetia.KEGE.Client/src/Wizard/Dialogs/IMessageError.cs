namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// A window that shows an error message to the user.
    /// </summary>
    public interface IMessageError
    {
        void ShowMessage(string caption, string message);
    }
}
