/*
 * Source of the task files: not chosen, a CD-ROM, or the AppData folder.
 */
using System.ComponentModel;

namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    public enum EvvetiaSourceType
    {
        [Description("Не выбрано")]
        None,

        [Description("CD-ROM")]
        CdRom,

        [Description("AppData")]
        AppData
    }
}
