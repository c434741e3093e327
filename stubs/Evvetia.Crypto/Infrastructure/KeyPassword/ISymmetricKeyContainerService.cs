// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): opens a password
// key for a room.
using Evvetia.Crypto.Infrastructure.KeyPassword.Entities;

namespace Evvetia.Crypto.Infrastructure.KeyPassword
{
    public interface ISymmetricKeyContainerService
    {
        /// <summary>The password for the room's material, as bytes in code page 1251.</summary>
        byte[] GetPasswordKey(byte[] keyPassword, DecodedPasswordArgument argument);
    }
}
