/*
 * Orders RegisteredSoftware by SoftwareType, then Name, then Version. It sorts nulls first and
 * compares strings ordinally.
 */
using Evvetia.Kege.Datasource.Data;
using System;
using System.Collections.Generic;

namespace Evvetia.Kege.Datasource.Helpers
{
    public class RegisteredSoftwareComparer : IComparer<RegisteredSoftware>
    {
        public int Compare(RegisteredSoftware x, RegisteredSoftware y)
        {
            // Two nulls are equal; otherwise a null sorts before any instance.
            if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
            {
                return 0;
            }
            if (ReferenceEquals(x, null))
            {
                return -1;
            }
            if (ReferenceEquals(y, null))
            {
                return 1;
            }

            // Enums compare by their underlying numeric value.
            if (x.SoftwareType.CompareTo(y.SoftwareType) != 0)
            {
                return x.SoftwareType.CompareTo(y.SoftwareType);
            }

            // Ordinal comparison is case-sensitive and goes character by character. So "B" sorts
            // before "a", and version "10" sorts before "9". A null string sorts before any
            // non-null one.
            if (string.Compare(x.Name, y.Name, StringComparison.Ordinal) != 0)
            {
                return string.Compare(x.Name, y.Name, StringComparison.Ordinal);
            }

            if (string.Compare(x.Version, y.Version, StringComparison.Ordinal) != 0)
            {
                return string.Compare(x.Version, y.Version, StringComparison.Ordinal);
            }
            // Entries with the same category, name and version compare as equal, whatever their
            // other fields hold.
            return 0;
        }
    }
}
