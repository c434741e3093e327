/*
 * Three states of a check: in progress, succeeded or failed.
 */
namespace Evvetia.KEGE.Client.Core.Loggers
{
    public enum CheckState
    {
        Process,
        Success,
        Error
    }
}
