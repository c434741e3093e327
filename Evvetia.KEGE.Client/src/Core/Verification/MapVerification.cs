/*
 * One protocol entry: a file name, its hash and a deletion flag.
 */
using System;

namespace Evvetia.KEGE.Client.Core.Verification
{
    [Serializable]
    public class MapVerification : IEquatable<MapVerification>
    {
        public string File { get; set; }
        public string Hash { get; set; }
        public bool IsDelete { get; set; }

        /// <summary>
        /// Equality depends only on Hash and ignores File and IsDelete; CompareHash's SequenceEqual
        /// relies on this.
        /// </summary>
        public bool Equals(MapVerification other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return Hash == other.Hash;
        }
    }
}
