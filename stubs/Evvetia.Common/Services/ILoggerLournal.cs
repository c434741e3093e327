// Stand-in for the maker's Evvetia.Common library (not served by any registry): a journal entry of
// the maker's own journal; the station's store refuses it (it keeps its own LoggerLournal).
namespace Evvetia.Common.Services
{
    public interface ILoggerLournal
    {
    }
}
