/*
 * Takes the computer's technical values and shows them in a dialog.
 */
namespace Evvetia.KEGE.Client.Wizard.Dialogs
{
    /// <summary>
    /// Технические характеристики компьютера.
    /// </summary>
    public interface ITechComputerInfo
    {
        void SetValue(string os, string processor, string memory, string display, object freeSpace);

        void Dialog();
    }
}
