// Stand-in for the maker's Evvetia.Crypto.UI library (not served by any registry): what the token
// log-in hands back.
namespace Evvetia.Crypto.UI.Entities
{
    public class LogInFormResult
    {
        public CheckTokenState State { get; set; }

        /// <summary>Name of the key container logged in to; null when the log-in did not succeed.</summary>
        public string Container { get; set; }
    }
}
