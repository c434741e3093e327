// Stand-in for the maker's Evvetia.Common library (not served by any registry): the set-up of the
// dialog that picks the access key file.
using Ookii.Dialogs.WinForms;

namespace Evvetia.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>Makes the dialog offer the access key files (.dat).</summary>
        public static void PrepareToKeyLoad(VistaOpenFileDialog dialog)
        {
            dialog.DefaultExt = ".dat";
            dialog.Filter = "Ключ доступа к ЭМ (.dat)|*.dat";
        }
    }
}
