using System;
using System.Collections.Generic;
using System.IO;

using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;

using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Core.Loggers;

using Evvetia.Creator.Package;
using Evvetia.Entities.Packages;
using Evvetia.KEGE.Client.Core.Extensions;
using Evvetia.Extension;

namespace Evvetia.KEGE.Client.Core.Extensions
{
    /// <summary>Класс, реализующий методы расширения для <c>ExamInfo</c> объекта.</summary>
	public static class ExamInfoExtension
	{
        /// <summary>Метод, получающий информацию о пакете из базы данных.</summary>
        /// <param name="exam">Родительский объект для <c>ExamInfo</c> экземпляров.</param>
        public static ReservePackage GetReservePackage( this ExamInfo exam)
        {
            return Events.GetActivePackage(exam.Key);
        }

        /// <summary>Метод, добавляющий информацию о пакете в базу данных.</summary>
        /// <param name="exam">Родительский объект для <c>ExamInfo</c> экземпляров.</param>
        /// <param name="metadata">Мета-информация, содержащаяся в обложке пакета.</param>
        /// <param name="fullPackageName">Полное имя файла пакета.</param>
        public static void AddPackageInfo( this ExamInfo exam, string fullPackageName, PackageMetadata metadata )
        {
            if ( exam == null )
                return;

            // The package file must exist and be readable; an open failure throws and nothing is
            // saved.
            string md5Hash = "";
            using ( FileStream fs = new FileStream( fullPackageName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
            {
                md5Hash = fs.GetMd5Hash();
            }

            ReservePackage reservePackage = new ReservePackage();
            reservePackage.LoadDateTime = DateTime.Now;
            reservePackage.ExamKey = exam.Key;
            reservePackage.FullFileName = fullPackageName;
            reservePackage.Region = metadata.RegionCode;
            reservePackage.ExamDate = metadata.ExamDate;
            reservePackage.Subject = metadata.SubjectCode;
            reservePackage.Hash = md5Hash;

            // Only one active package is kept per exam: any existing record is removed before the
            // new one is saved.
            ReservePackage package = exam.GetReservePackage();
            if ( package != null )
            {
                // If saving then fails, the old record is already gone.
                Events.RemovePackage( package );
            }
            Events.SavePackage( reservePackage );
        }

        public static bool CheckPackage( this ExamInfo exam, ReservePackage package )
        {
            string md5Pack = null;
            // A missing file leaves the hash null, so the check fails instead of throwing.
            if ( File.Exists( package.FullFileName ) )
            {
                using ( FileStream fs = new FileStream( package.FullFileName, FileMode.Open, FileAccess.Read, FileShare.Read ) )
                {
                    md5Pack = fs.GetMd5Hash();
                }
            }

            // The stored hash must match exactly, with the same case and format that GetMd5Hash
            // produced when the package was added.
            var result = md5Pack != null && package.Hash == md5Pack;

            AutofacBuilder.Get<ILogger>().Info( $"Хэш-сумма {package.FullFileName}: {( result ? "True" : "False" )}" );
            return result;
        }

        /// <summary>Метод, который возвращает КИМ из активного резервного пакета для данного экзамена.</summary>
        /// <param name="exam">Родительский объект для <c>ExamInfo</c> экземпляров.</param>
        /// <param name="packageInfo">Информация о пакете.</param>
        /// <returns>Список КИМ пакета.</returns>
        public static IEnumerable<PackageEvvetia> GetPackage( this ExamInfo exam, out ReservePackage packageInfo )
        {
            packageInfo = null;
            if ( exam == null )
                return null;

            var package = Events.GetActivePackage( exam.Key );
            if ( package == null )
            {
                return null;
            }

            // The package is opened only after its hash matches the stored value, so a changed
            // file returns null.
            if ( !File.Exists( package.FullFileName ) || !exam.CheckPackage( package ) )
            {
                return null;
            }

            using ( PackageCreator creator = new PackageCreator( package.FullFileName, FileMode.Open, FileAccess.Read ) )
            {
                var metadata = creator.ReadMetadataPackage();
                if ( metadata == null )
                {
                    return null;
                }

                // Date, region and subject must all match the exam; the date comparison ignores
                // the time of day.
                if ( metadata.ExamDate.Date == exam.ExamDateDate.Date && metadata.RegionCode == exam.AuditoriumInfo.RegionCode && metadata.SubjectCode == exam.SubjectCode.SubjectCode )
                {
                    packageInfo = package;
                    // The EVVETIA list is read before the creator is disposed, so it must not be
                    // deferred to use the open stream later.
                    return creator.ReadEvvetiaPackage().PackageEvvetia;
                }
            }
            return null;
        }
    }
}
