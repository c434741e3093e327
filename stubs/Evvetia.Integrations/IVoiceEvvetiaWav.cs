// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a file carried by a KIM (attachments).
namespace Evvetia.Integrations
{
    public interface IVoiceEvvetiaWav
    {
        string Name { get; }
        /// <summary>The file, or null when the host loads it by FileId.</summary>
        byte[] Data { get; }
        int? FileId { get; }
    }
}
