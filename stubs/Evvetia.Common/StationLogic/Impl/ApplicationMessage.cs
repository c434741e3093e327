// Stand-in for the maker's Evvetia.Common.StationLogic library (not served by any registry):
// IApplicationMessage, one instance shared by those who raise and those who listen.
using System;
using Evvetia.Common.AutofacImpl;

namespace Evvetia.Common.StationLogic.Impl
{
    public class ApplicationMessage : IApplicationMessage, IAutoRegystrySingle<IApplicationMessage>
    {
        public event Action ChangePackage;

        public event Action ChangeKey;

        public void OnChangePackage()
        {
            ChangePackage?.Invoke();
        }
    }
}
