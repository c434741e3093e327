// Stand-in for the maker's Evvetia.ValidationMessage library (not served by any registry): the
// outcome of a check, which decides how its message is shown.
namespace Evvetia.ValidationMessage.Enums
{
    public enum CheckRuleResult
    {
        Ok,
        OK = Ok,
        Success,
        Allow,
        Info,
        Ignore,
        Warning,
        Stop,
        Invalid,
        Fatal,
        IsCrash,
        RAW,
        STATUS_OK,
        STATUS_ERROR
    }
}
