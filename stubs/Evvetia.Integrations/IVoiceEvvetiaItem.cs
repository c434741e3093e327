// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): one decrypted KIM: the task PDF, its
// metadata (the XML that KegeMetaDataService reads), its files and the registration forms it
// serves.
namespace Evvetia.Integrations
{
    public interface IVoiceEvvetiaItem
    {
        int VariantCode { get; }
        byte[] PdfEvvetia { get; }
        /// <summary>The KIM metadata XML (see DataService.KegeMetaDataService).</summary>
        byte[] Metadata { get; }
        IVoiceEvvetiaWav[] VoiceEvvetiaWav { get; }
        IVoiceEvvetiaRegistration[] RegistrationNumbers { get; }
    }
}
