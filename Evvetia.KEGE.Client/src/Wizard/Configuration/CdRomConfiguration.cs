using System;

namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    /// <summary>
    /// The CD drives found on the station, the drive the materials were read from and whether a
    /// drive has passed the check (IsSelected and IsCdRomSelected are the same flag).
    /// </summary>
    public class CdRomConfiguration : IDisposable
    {
        public string[] CdRomNames { get; private set; } = new string[0];

        public string CurrentCd { get; set; }

        public bool IsSelected { get; set; }

        public bool IsCdRomSelected
        {
            get { return IsSelected; }
        }

        public void SetCdRom(string[] cdRomNames)
        {
            CdRomNames = cdRomNames ?? new string[0];
        }

        public void Dispose()
        {
            CdRomNames = new string[0];
            CurrentCd = null;
            IsSelected = false;
        }
    }
}
