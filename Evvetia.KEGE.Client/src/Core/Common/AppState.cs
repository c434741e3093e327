/*
 * Result of a database check: exit, restart or resume the application.
 */
namespace Evvetia.KEGE.Client.Core.Common
{
    public enum AppState
    {
        Exit,
        Restart,
        Resume
    }
}
