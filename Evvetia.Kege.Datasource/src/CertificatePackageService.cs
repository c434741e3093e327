/*
 * Replaces the stored certificate package of a region with one parsed from a file, and announces
 * each change through a static event. SaveCertificatePackage first clears the package for the
 * requested region and parses the file. It then clears any package for the region code the file
 * itself declares, and stores a new CertPackage holding the file's MD5 hash and one Certificate
 * per parsed entry. Each delete that finds a package raises the event with IsLoaded false, and
 * each successful save raises it with IsLoaded true.
 */
namespace Evvetia.Kege.Datasource
{
    using System;
    using System.IO;
    using System.Linq;

    using Evvetia.Common.Helper;
    using Evvetia.Extension;
    using Evvetia.Kege.Datasource.Data;
    using Evvetia.Kege.Datasource.Events;
    using Evvetia.Common.Infrastructure;

    public class CertificatePackageService : ICertificatePackageService
    {
        private readonly IVoiceDatasourceService _datasource;
        private readonly ILogger _logger;

        /// <summary>
        /// Static, so subscribers hear changes from every instance of the service.
        /// </summary>
        public static event Action<CertificatePackageChangedEventArgs> CertificatePackageChanged;

        public CertificatePackageService(IVoiceDatasourceService datasource, ILogger logger)
        {
            _datasource = datasource;
            _logger = logger;
        }

        public CertPackage GetCertPackage(int region)
        {
            // Gives the first package for the region, or null when there is none or the datasource
            // returns nothing.
            return _datasource.Get<CertPackage>(p => p.Region == region);
        }

        public CertPackage SaveCertificatePackage(string fileName, int region)
        {
            // Runs before the try, so a failure here is not logged by the catch below; if the
            // parse later fails, the old package is already gone.
            DeleteCertificatePackage(region);
            try
            {
                var certificates = CertificateManager.Parse(fileName, region, out var codecode, out var datetime);
                // The region code read from the file may differ from the region argument; clearing
                // it too keeps the new package from sitting beside an older one with the same
                // code.
                DeleteCertificatePackage(codecode);
                string md5;
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    md5 = stream.GetMd5Hash();
                }

                var certPackage = new CertPackage
                {
                    FileName = Path.GetFileName(fileName),
                    Region = codecode,
                    PackageDateTime = datetime,
                    Md5 = md5,
                    Certificates = certificates.Select(i => new Certificate { Data = i }).ToList()
                };
                _datasource.Save(certPackage);
                _logger.Info($"Загружен пакет сертификатов для региона {certPackage.Region} от {certPackage.PackageDateTime}");

                CertificatePackageChanged?.Invoke(new CertificatePackageChangedEventArgs() { IsLoaded = true });
                return certPackage;
            }
            catch (Exception e)
            {
                _logger.Error("Ошибка при загрузке пакета сертификатов.", e);
                // Rethrows after logging, so callers still see the failure.
                throw;
            }
        }

        public void DeleteCertificatePackage(int region)
        {
            var currentPackage = GetCertPackage(region);
            if (currentPackage != null)
            {
                _datasource.Delete(currentPackage);
                CertificatePackageChanged?.Invoke(new CertificatePackageChangedEventArgs() { IsLoaded = false });
            }
        }
    }
}
