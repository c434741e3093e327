// Stand-in for the maker's Evvetia.Common library (not served by any registry): reads a region
// certificate package. The stand-in's package is plain XML:
//   <CertificatePackage Region="77" Date="2026-12-01T00:00:00"><Certificate>base64 of a .cer</Certificate>...</CertificatePackage>
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Evvetia.Common.Helper
{
    public static class CertificateManager
    {
        /// <summary>
        /// Returns the certificates of the package file, and the region code and date written in it.
        /// A package for another region than <paramref name="region"/> is read all the same.
        /// </summary>
        public static IEnumerable<byte[]> Parse(string file, int region, out int regionCode, out DateTime packageDate)
        {
            var root = XDocument.Load(file).Root;
            if (root == null || root.Name.LocalName != "CertificatePackage")
                throw new FormatException("Файл не является пакетом сертификатов.");
            regionCode = (int)root.Attribute("Region");
            packageDate = (DateTime)root.Attribute("Date");
            return root.Elements("Certificate").Select(c => Convert.FromBase64String(c.Value.Trim())).ToList();
        }
    }
}
