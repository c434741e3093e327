// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): a registration form number and the KIM
// (variant) assigned to it.
namespace Evvetia.Integrations
{
    public interface IVoiceEvvetiaRegistration
    {
        string EvvetiaNumber { get; }
        string RegistrationNumber { get; }
        int Variant { get; }
    }
}
