// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): the step of an access-key check
// shown to the operator. Only the type is named by the project (KeyUploadView.ShowCurrentRule).
namespace Evvetia.Integrations.CheckRules
{
    public class KeyCheckRules
    {
    }
}
