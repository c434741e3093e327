// Stand-in for the maker's Evvetia.Serializer library (not served by any registry): the serializer
// of key files, acts and reports.
using System.Threading.Tasks;

namespace Evvetia.Serializer.Serializer
{
    public interface IBSerializer
    {
        byte[] Serialize(object obj);

        Task<byte[]> SerializeAsync(object obj);

        T Deserialize<T>(byte[] data);
    }
}
