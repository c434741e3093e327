// Stand-in for the maker's Evvetia.Common.WMI library (not served by any registry): the station's
// hardware identity. There is no WMI here: the identity is the environment variable
// EVVETIA_HARDWARE_ID, else the appSetting "HardwareId", else a fixed default; the hashes are
// computed from it (upper-case hex: MD5 for GetUniqueHash, SHA-256 for GetNewUniqueHash).
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace Evvetia.Common.WMI
{
    public static class WmiUtility
    {
        public const string HardwareIdVariable = "EVVETIA_HARDWARE_ID";

        public const string HardwareIdSetting = "HardwareId";

        private const string DefaultHardwareId = "EVVETIA-KEGE-STATION";

        /// <summary>Returns the hash the access keys are bound to; uniqueValue is the identity it is taken from.</summary>
        public static string GetUniqueHash(out string uniqueValue)
        {
            uniqueValue = HardwareId();
            using (var md5 = MD5.Create())
                return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(uniqueValue)));
        }

        /// <summary>The newer hash of the same identity, written to the journal and the act.</summary>
        public static string GetNewUniqueHash(out string uniqueValue)
        {
            uniqueValue = HardwareId();
            using (var sha = SHA256.Create())
                return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(uniqueValue)));
        }

        private static string HardwareId()
        {
            var value = Environment.GetEnvironmentVariable(HardwareIdVariable);
            if (string.IsNullOrEmpty(value))
                value = ConfigurationManager.AppSettings[HardwareIdSetting];
            return string.IsNullOrEmpty(value) ? DefaultHardwareId : value;
        }

        private static string ToHex(byte[] hash)
        {
            var sb = new StringBuilder(hash.Length * 2);
            foreach (var b in hash)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
