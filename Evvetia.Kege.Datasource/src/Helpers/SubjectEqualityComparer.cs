/*
 * Treats subjects as equal when their SubjectCode matches.
 */
using Evvetia.Kege.Datasource.Data;
using System.Collections.Generic;

namespace Evvetia.Kege.Datasource.Helpers
{
    public class SubjectEqualityComparer : IEqualityComparer<Subject>
    {
        public bool Equals(Subject x, Subject y)
        {
            // A null on either side gives false, even when both are null.
            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
            {
                return false;
            }

            return x.SubjectCode == y.SubjectCode;
        }

        public int GetHashCode(Subject obj)
        {
            // The hash comes only from SubjectCode, the same field Equals compares.
            return obj.SubjectCode.GetHashCode();
        }
    }
}
