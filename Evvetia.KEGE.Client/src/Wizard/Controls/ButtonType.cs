/*
 * Identifies the wizard's Next and Back buttons, as passed to DisableButtons.
 */
namespace Evvetia.KEGE.Client.Wizard.Controls
{
    public enum ButtonType
    {
        Next,
        Back
    }
}
