// Stand-in for the maker's Evvetia.Crypto.UI library (not served by any registry): what the token
// log-in hands back.
namespace Evvetia.Crypto.UI.Entities
{
    public class LogInFormResult
    {
        public CheckTokenState State { get; set; }
    }
}
