// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): one package password.
using System;

namespace Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities
{
    [Serializable]
    public class PasswordExchange
    {
        public byte[] PassWord { get; set; }
    }
}
