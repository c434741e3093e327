// Stand-in for the maker's Evvetia.Serializer library (not served by any registry): an IBSerializer
// whose format is UTF-8 JSON, handed to Newtonsoft.Json.
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Evvetia.Serializer.Serializer
{
    public class BSerializer : IBSerializer
    {
        public byte[] Serialize(object obj)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj));
        }

        public Task<byte[]> SerializeAsync(object obj)
        {
            return Task.Run(() => Serialize(obj));
        }

        public T Deserialize<T>(byte[] data)
        {
            return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(data));
        }
    }
}
