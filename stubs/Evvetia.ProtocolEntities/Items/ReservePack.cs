// Stand-in for the maker's Evvetia.ProtocolEntities library (not served by any registry): a reserve
// package named in the station journal.
using System;

namespace Evvetia.ProtocolEntities.Items
{
    [Serializable]
    public class ReservePack
    {
        public string Name { get; set; }

        public DateTime LoadDate { get; set; }
    }
}
