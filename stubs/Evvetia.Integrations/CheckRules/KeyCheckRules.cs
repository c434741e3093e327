// Stand-in for the maker's Evvetia.Integrations library (not served by any registry): the checks an
// access key is put through. Its callers only show it as text, so it carries no members of its own.
namespace Evvetia.Integrations.CheckRules
{
    public class KeyCheckRules
    {
    }
}
