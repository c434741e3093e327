// Stand-in for the maker's Evvetia.Entities library (not served by any registry): a decrypted KIM:
// its variant, the registration forms it is issued for, the tasks' PDF, the KEGE metadata and the
// attachments.
using Evvetia.Integrations;

namespace Evvetia.Entities.Entity
{
    public class VoiceEvvetiaItem : EvvetiaHeader, IVoiceEvvetiaItem
    {
        public int VariantCode { get; set; }

        public IVoiceEvvetiaRegistration[] RegistrationNumbers { get; set; }

        public IVoiceEvvetiaWav[] VoiceEvvetiaWav { get; set; }

        public byte[] PdfEvvetia { get; set; }

        /// <summary>The KEGE metadata XML (tasks, answer kinds, duration).</summary>
        public byte[] Metadata { get; set; }
    }
}
