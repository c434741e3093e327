// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a file attached to a task.
namespace Evvetia.Integrations
{
    public interface IMetadataAttachment
    {
        int Number { get; }
        /// <summary>Name shown to the candidate and used when saving.</summary>
        string FileName { get; }
        /// <summary>Lower-case hex MD5 of the file (as Evvetia.Extension.GetMd5Hash gives).</summary>
        string Md5 { get; }
        /// <summary>Name of the file inside the KIM (IVoiceEvvetiaWav.Name).</summary>
        string File { get; }
    }
}
