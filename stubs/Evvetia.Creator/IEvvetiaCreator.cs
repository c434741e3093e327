// Stand-in for the maker's Evvetia.Creator library (not served by any registry): reads KIM files.
// It sits in the namespace Evvetia.Entities.Entity, where the project's files find it.
using System.IO;
using Evvetia.Creator;

namespace Evvetia.Entities.Entity
{
    public interface IEvvetiaCreator
    {
        /// <summary>Reads a decrypted KIM; null when the bytes are a ZIP but no KIM.</summary>
        VoiceEvvetiaItem ReadEvvetia(byte[] evvetia);

        /// <summary>Reads the header of a KIM file of the training folder; null when it is no KIM file.</summary>
        EvvetiaMetadata ReadVoiceHeader(FileInfo file);

        /// <summary>Reads the header of an encrypted KIM file; null when it is no KIM file.</summary>
        EvvetiaMetadata ReadKegeMetadata(FileInfo file);

        /// <summary>Reads the header of an encrypted KIM; null when it is no KIM.</summary>
        EvvetiaMetadata ReadEvvetiaHeader(Stream stream, EvvetiaValidationConst kind);
    }
}
