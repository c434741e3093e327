// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): a key imported into
// the crypto provider, known by its handle.
namespace Evvetia.Crypto.Interfaces.Entities
{
    public class CspKey
    {
        public CspKey(int systemIdentity)
        {
            SystemIdentity = systemIdentity;
        }

        public int SystemIdentity { get; }
    }
}
