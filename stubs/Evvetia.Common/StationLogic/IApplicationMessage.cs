// Stand-in for the maker's Evvetia.Common.StationLogic library (not served by any registry): the
// program-wide notices that the set of loaded packages or the access key has changed.
using System;

namespace Evvetia.Common.StationLogic
{
    public interface IApplicationMessage
    {
        event Action ChangePackage;

        event Action ChangeKey;

        void OnChangePackage();
    }
}
