// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads the
// encrypted part of a KIM file.
namespace Evvetia.Creator.ReadWriteCryptoEvvetia
{
    public interface ICryptoEvvetiaCreator
    {
        CryptoEvvetia ReadCryptoEvvetia(byte[] evvetia);
    }
}
