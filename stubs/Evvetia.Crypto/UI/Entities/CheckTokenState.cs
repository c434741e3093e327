// Stand-in for the maker's Evvetia.Crypto.UI library (not served by any registry): how a log-in to the
// token ended.
namespace Evvetia.Crypto.UI.Entities
{
    public enum CheckTokenState
    {
        Success,
        UserCancel
    }
}
