/*
 * Treats regions as equal when their RegionCode matches, for example to remove duplicates.
 */
using System.Collections.Generic;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.Kege.Datasource.Helpers
{
    public class RegionEqualityComparer : IEqualityComparer<Region>
    {
        public bool Equals(Region x, Region y)
        {
            // A null on either side gives false, even when both are null.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            return x.RegionCode == y.RegionCode;
        }

        public int GetHashCode(Region obj)
        {
            // The hash comes only from RegionCode, the same field Equals compares.
            return obj.RegionCode.GetHashCode();
        }
    }
}
