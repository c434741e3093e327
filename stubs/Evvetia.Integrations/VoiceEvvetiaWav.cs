// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a file carried by a KIM (attachments).
namespace Evvetia.Integrations
{
    public class VoiceEvvetiaWav : IVoiceEvvetiaWav
    {
        public string Name { get; set; }
        public byte[] Data { get; set; }
        public int? FileId { get; set; }
    }
}
