/*
 * Audio commands play, stop and record, plus None; the enum is backed by int.
 */
namespace Evvetia.KEGE.Client.Wizard.Controls
{
    public enum CommandFluteButton : int
    {
        Play,
        Stop,
        Record,
        None
    }
}
