// Stand-in for the maker's Evvetia.Common.StationLogic library (not served by any registry): the
// program-wide notice that the application is exiting.
using System;

namespace Evvetia.Common.StationLogic
{
    public interface IApp
    {
        event Action OnExit;
    }
}
