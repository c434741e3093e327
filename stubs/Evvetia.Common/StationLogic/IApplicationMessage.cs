// Stand-in for the maker's Evvetia.Common.StationLogic library (not served by any registry): the
// program-wide notice that the set of loaded packages has changed.
using System;

namespace Evvetia.Common.StationLogic
{
    public interface IApplicationMessage
    {
        event Action ChangePackage;

        void OnChangePackage();
    }
}
