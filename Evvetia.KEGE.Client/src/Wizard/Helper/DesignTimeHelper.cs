using System.ComponentModel;

namespace Evvetia.KEGE.Client.Wizard.Helper
{
    /// <summary>
    /// Tells whether the code runs inside a forms designer rather than in the program.
    /// </summary>
    public static class DesignTimeHelper
    {
        public static bool IsInDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
