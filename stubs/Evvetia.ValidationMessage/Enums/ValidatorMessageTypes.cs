// Stand-in for the maker's Evvetia.ValidationMessage library (not served by any registry): the kinds of
// validation message. A kind's value is the code of its message (EvvetiaValidatorMessage.GetByCode).
// Written from its callers: the kinds they name.
namespace Evvetia.ValidationMessage.Enums
{
    public enum ValidatorMessageTypes
    {
        MessageCompleted = 0,
        Validation101 = 101,
        Validation102 = 102,
        Validation108 = 108,
        ExceptionTechSupport = 999
    }
}
