// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the password that
// opens the exam material archives.
using System;

namespace Evvetia.Crypto.Infrastructure
{
    [Serializable]
    public class PasswordData
    {
        public string Password { get; set; }
    }
}
