// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): why an
// exam ended; None until a reason is known (the project sets no other).
namespace Evvetia.ProtocolEntities.Enums
{
    public enum EndExamReason
    {
        None = 0
    }
}
