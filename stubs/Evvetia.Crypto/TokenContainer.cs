// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the key container
// of the stand-in token.
using Evvetia.Crypto.Interfaces;

namespace Evvetia.Crypto
{
    public class TokenContainer : ICspProvider
    {
        public string Provider { get; set; }

        public string Container { get; set; }

        public int ProviderNumber { get; set; }
    }
}
