// Stand-in for the maker's Evvetia.Common library (not served by any registry): the base of every
// stored entity. Each entity gets its own key and the time it was made.
using System;

namespace Evvetia.Common.Services
{
    [Serializable]
    public abstract class DatasourceEnity
    {
        protected DatasourceEnity()
        {
            Key = Guid.NewGuid();
            Date = DateTime.Now;
        }

        public Guid Key { get; set; }

        public DateTime Date { get; set; }
    }
}
