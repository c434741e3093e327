/*
 * Callback delegate that receives the full name of a loaded package.
 */
namespace Evvetia.KEGE.Client.Wizard
{
    public delegate void EvvetiaPackageLoaded(string packageFullName);
}
