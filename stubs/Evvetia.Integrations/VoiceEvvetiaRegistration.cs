// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a registration form number and the KIM
// (variant) assigned to it.
namespace Evvetia.Integrations
{
    public class VoiceEvvetiaRegistration : IVoiceEvvetiaRegistration
    {
        public string EvvetiaNumber { get; set; }
        public string RegistrationNumber { get; set; }
        public int Variant { get; set; }
    }
}
