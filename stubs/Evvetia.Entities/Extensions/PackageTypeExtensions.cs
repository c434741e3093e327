// Stand-in for the maker's Evvetia.Entities library (not served by any registry): the two-character
// prefix that marks a package kind (in package passwords, for instance).
using System;
using Evvetia.Entities.Packages;

namespace Evvetia.Entities.Extensions
{
    public static class PackageTypeExtensions
    {
        public static string PackagetypePrefix(this PackageType type)
        {
            switch (type)
            {
                case PackageType.Answer:
                    return "AN";
                case PackageType.ExamVariant:
                    return "EV";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
