/*
 * Contract for generating an activation code and storing one at a path.
 */
namespace Evvetia.KEGE.Client.Core.Common
{
    public interface IActivationCodeImpl
    {
        void StoreActivationCode(string path);
        string GenerateActivationCode();
    }
}
