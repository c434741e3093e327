/*
 * Values returned by IAppEnvironment.CurrentOperatingSystem, plus None.
 */
namespace Evvetia.KEGE.Client.Core.Common
{
    public enum OsVersionVoice
    {
        WinXp,
        Vista,
        Win7,
        None
    }
}
