namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// The outcome of a check run in a dialog (CdForm): None until it ends.
    /// </summary>
    public enum SuccessState
    {
        None,
        Success,
        Error
    }
}
