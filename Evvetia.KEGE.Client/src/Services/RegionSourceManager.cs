/*
 * Maps region codes to source settings taken from the encrypted RegionSources application setting,
 * one line per region. The table is parsed on the first lookup and kept for the rest of the
 * process, and a lookup of an unknown code returns null.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Evvetia.Common.StationLogic;
using Evvetia.Serializer.SimpleDecrypt;

namespace Evvetia.KEGE.Client.Services
{
    public class RegionSource
    {
        /// <summary>
        /// A line "77;1;0" gives code 77, Source (SourceType)1 and AllowChangeSource false.
        /// Convert.ToInt32 accepts the trailing carriage return left by splitting CRLF text on
        /// '\n'. Any failure, such as too few fields, sets RegionCode to 0, while fields parsed
        /// before the failure keep their values.
        /// </summary>
        public RegionSource(string csv)
        {
            var values = csv.Split(';');
            try
            {
                RegionCode = Convert.ToInt32(values[0]);
                Source = (SourceType) Convert.ToInt32(values[1]);
                AllowChangeSource = Convert.ToBoolean(Convert.ToInt32(values[2]));
            }
            catch
            {
                RegionCode = 0;
            }
        }

        public int RegionCode { get; private set; }

        public SourceType Source { get; private set; }

        public bool AllowChangeSource { get; private set; }
    }

    public class RegionSourceManager
    {
        private static Dictionary<int, RegionSource> _regionSources;

        private static Dictionary<int, RegionSource> ReadFromString(string source)
        {
            var result = new Dictionary<int, RegionSource>();
            foreach (var csv in source.Split('\n'))
            {
                var regionSource = new RegionSource(csv);
                // Lines with code 0 or less are dropped. A duplicate code makes Dictionary.Add
                // throw, which aborts the load.
                if (regionSource.RegionCode > 0) result.Add(regionSource.RegionCode, regionSource);
            }
            return result;
        }

        public static RegionSource GetSourceByRegion(int regionCode)
        {
            if (_regionSources == null)
            {
                _regionSources = ReadFromString(ConfigurationManager.AppSettings["RegionSources"].DecryptAsUnicode());
            }

            RegionSource regionSource;
            _regionSources.TryGetValue(regionCode, out regionSource);
            return regionSource;
        }
    }
}
