using Evvetia.Common.Services;
using Evvetia.Kege.Datasource.Data;

namespace Evvetia.Kege.Datasource
{
    /// <summary>
    /// Сервис позволяет управлять пакетом регистрации
    /// </summary>
    public interface ICertificatePackageService
    {
        /// <summary>
        /// Сохраняет файл в каталог пакета регистрации.
        /// </summary>
        CertPackage SaveCertificatePackage(string fileName, int region);

        /// <summary>
        /// Получает информацию о установленном пакете регистрации по коду региона
        /// </summary>
        CertPackage GetCertPackage(int region);

        /// <summary>
        /// Удаляет установленный пакет регистрации
        /// </summary>
        void DeleteCertificatePackage(int region);
    }
}
