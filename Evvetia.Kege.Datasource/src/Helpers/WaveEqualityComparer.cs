/*
 * Internal comparer that treats waves as equal when their WaveCode matches.
 */
using System.Collections.Generic;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.Kege.Datasource.Helpers
{
    internal class WaveEqualityComparer : IEqualityComparer<Wave>
    {
        public bool Equals(Wave x, Wave y)
        {
            // A null on either side gives false, even when both are null.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
            {
                return false;
            }

            return x.WaveCode == y.WaveCode;
        }

        public int GetHashCode(Wave obj)
        {
            // The hash comes only from WaveCode, the same field Equals compares.
            return obj.WaveCode.GetHashCode();
        }
    }
}
