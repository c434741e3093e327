// Stand-in for the maker's Evvetia.Crypto library (not served by any registry): the state of the
// access key. Names that mean the same state share a value: nothing loaded; a key loaded (imported
// from a key exchange file); a key given by password.
namespace Evvetia.Crypto.Interfaces
{
    public enum KeyLoadStatus
    {
        None = 0,
        Empty = None,
        Unloaded = None,
        SymmetricKey = 1,
        Loaded = SymmetricKey,
        KeyExchangeLoad = SymmetricKey,
        Imported = SymmetricKey,
        Password = 2,
        PasswordLoaded = Password,
        LoadedToPassword = Password,
        Expired = 3,
        NotFind = 4
    }
}
