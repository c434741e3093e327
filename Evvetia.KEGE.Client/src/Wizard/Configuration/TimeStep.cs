/*
 * Two time step states: None and Verifide.
 */
namespace Evvetia.KEGE.Client.Wizard.Configuration
{
    public enum TimeStep
	{
        None,
        Verifide
    }
}
