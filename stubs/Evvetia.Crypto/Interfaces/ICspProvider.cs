// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): a chosen crypto
// provider container.
namespace Evvetia.Crypto.Interfaces
{
    public interface ICspProvider
    {
        string Provider { get; }

        string Container { get; }

        int ProviderNumber { get; }
    }
}
