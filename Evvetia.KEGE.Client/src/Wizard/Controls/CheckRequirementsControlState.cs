/*
 * Whether the requirements check is shown as a button or as a link.
 */
namespace Evvetia.KEGE.Client.Wizard.Controls
{
    public enum CheckRequirementsControlState
    {
        Button,
        Link
    }
}
