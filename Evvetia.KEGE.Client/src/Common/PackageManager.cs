/*
 * Stores, verifies and removes per-exam package folders under the user's roaming application data,
 * keeping the exam record in step through Events.SaveAuditoriumInfo. SavePackage copies each
 * source file into a folder named from region, subject and exam date, and records an MD5 hash per
 * file in the Package. CheckCdPack later recomputes those hashes to confirm that the stored files
 * are intact. RemovePackage and SavePackage notify the main window so that its service menu is
 * rebuilt. GetKeys filters key exchanges by the current subject, and ReadKims reads a package file
 * through PackageCreator.
 */
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.StationLogic;
using Evvetia.Creator.Package;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using Evvetia.Entities.Entity;
using Evvetia.Entities.Packages;
using Evvetia.Extension;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Kege.Datasource.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Evvetia.KEGE.Client.Common
{
    public class PackageManager
    {
        /// <summary>
        /// Папка, куда загружаются пакеты с КИМ
        /// </summary>
        public static string PackageFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EGE_KEGE", "EVVETIAPackages");

        /// <summary>
        /// Deletes the exam's package folder and, when removePackInfo is true, clears exam.Package
        /// and saves the exam. Errors are logged rather than thrown, and the menu notification at
        /// the end runs whether or not the deletion succeeded.
        /// </summary>
        public static void RemovePackage(ExamInfo exam, bool removePackInfo)
        {
            try
            {
                // Empty when no package is recorded or its folder no longer exists, and in both
                // cases the delete is skipped.
                string currentPackFolder = GetPackageDir(exam);

                AutofacBuilder.Get<ILogger>().Info($"Удаление пакета по пути {currentPackFolder}");
                if (!string.IsNullOrEmpty(currentPackFolder) && Directory.Exists(currentPackFolder))
                {
                    Directory.Delete(currentPackFolder, true);
                }

                if (removePackInfo)
                {
                    exam.Package = null;
                    Events.SaveAuditoriumInfo(exam, true);
                }

                // обновляем меню "сервис" главного окна
                // так как в зависимости от списка пакетов, оно должно формироваться
                // по другому
                AutofacBuilder.Get<IApplicationMessage>().OnChangePackage();
                AutofacBuilder.Get<ILogger>().Info($"Пакет по пути {currentPackFolder} удален");
            }
            catch (Exception ex)
            {
                AutofacBuilder.Get<ILogger>().Error(ex, true);
            }

            // обновляем меню "сервис" главного окна
            // так как в зависимости от списка пакетов, оно должно формироваться
            // по другому
            AutofacBuilder.Get<IApplicationMessage>().OnChangePackage();
        }

        /// <summary>
        /// Проверка существования и вычитывания хеш-суммы файлов пакета с КИМ
        /// </summary>
        /// <param name="pack"></param>
        /// <returns></returns>
        public static bool CheckCdPack(Package pack)
        {
            // Starts true and turns false at the first missing or mismatched file. A null package,
            // or one without files, counts as failed.
            bool result = true;
            string logFilePath = "";
            if (pack != null && pack.Files != null && pack.Files.Any())
            {
                logFilePath = pack.PackageFolder;
                foreach (CdFile file in pack.Files)
                {
                    string fullPath = Path.Combine(pack.PackageFolder, file.FileName);

                    // A missing file short-circuits before any read. Otherwise the whole file is
                    // read into memory and its MD5 string is compared with the stored one; both
                    // come from GetMd5Hash, so their formats agree.
                    if (!File.Exists(fullPath) || File.ReadAllBytes(fullPath).GetMd5Hash() != file.Hash)
                    {
                        result = false;
                        AutofacBuilder.Get<ILogger>().Info($"Хэш-сумма {fullPath}: {result}");
                        // Stops at the first failure, so later files are neither checked nor
                        // logged.
                        break;
                    }
                    else
                    {
                        AutofacBuilder.Get<ILogger>().Info($"Хэш-сумма {fullPath}: {result}");
                    }
                }
            }
            else
            {
                result = false;
            }
            // logFilePath stays empty when the package has no files, so the summary line then
            // shows no folder.
            AutofacBuilder.Get<ILogger>().Info($"Хэш-сумма пакета{logFilePath}: {result}");
            return result;
        }

        public static Package SavePackage(ExamInfo exam, IEnumerable<Tuple<string, EvvetiaHeader, Guid>> kims)
        {
            // Region and subject are written as two-digit numbers and the date as yyyyMMdd, so
            // region 7 and subject 2 give a name starting with 07-02-.
            string packName = $"{exam.AuditoriumInfo.RegionCode:00}-{exam.SubjectCode.SubjectCode:00}-{exam.ExamDateDate:yyyyMMdd}";
            string pathToPack = Path.Combine(PackageFolder, packName);

            Package pack = new Package
            {
                SubjectCode = exam.SubjectCode.SubjectCode,
                RegionCode = exam.AuditoriumInfo.RegionCode,
                LoadDate = DateTime.Now,
                PackageFolder = pathToPack
            };

            // Item1 gives the stored file name and the header's FileName gives the source path.
            // Hashing and writing use the same byte buffer, so the recorded hash matches the copy.
            foreach (Tuple<string, EvvetiaHeader, Guid> tuple in kims)
            {
                byte[] fileBytes = File.ReadAllBytes(tuple.Item2.FileName);

                pack.Files.Add(new CdFile
                {
                    FileName = tuple.Item1,
                    Hash = fileBytes.GetMd5Hash()
                });
                Files.Core.FileManager.SaveFile(Path.Combine(pathToPack, tuple.Item1), fileBytes, true, false, true);
            }

            // The record is saved only after every file has been written. An exception during
            // copying leaves exam.Package unchanged.
            exam.Package = pack;
            Events.SaveAuditoriumInfo(exam, true);
            // обновляем меню "сервис" главного окна
            // так как в зависимости от списка пакетов, оно должно формироваться
            // по другому
            AutofacBuilder.Get<IApplicationMessage>().OnChangePackage();
            return pack;
        }

        /// <summary>
        /// Returns the stored folder only while it still exists on disk; otherwise it returns
        /// string.Empty.
        /// </summary>
        public static string GetPackageDir(ExamInfo exam)
        {
            if (exam.Package != null && Directory.Exists(exam.Package.PackageFolder))
            {
                return exam.Package.PackageFolder;
            }

            return string.Empty;
        }

        /// <summary>
        /// Works like FullPackageManager.GetKeys but filters by subject code alone, without the
        /// machine hash.
        /// </summary>
        public static KeyExchange[] GetKeys()
		{
            KeyExchange[] result = new KeyExchange[]
            {
            };
            KeyExchangeMetadata keys = AppConfigContainer.GetContainerMetadata();
            if (keys != null)
            {
                result = (from x in keys.KeyExchanges
                    where x.SubjectCode == Events.GetAuditoriumInfo().SubjectCode.SubjectCode
                    select x).ToArray<KeyExchange>();
            }
            return result;
        }

        /// <summary>
        /// Always reads in CreateVariant mode whatever the key status is. An empty path or a
        /// missing file gives an empty sequence.
        /// </summary>
        public static IEnumerable<Tuple<Guid, int, IEnumerable<PackageEvvetia>>> ReadKims(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                var packageCreator = new PackageCreator();

                return packageCreator.ReadEvvetiaPackageFromFullPackage(filePath, PackageType.CreateVariant);
            }

            return Enumerable.Empty<Tuple<Guid, int, IEnumerable<PackageEvvetia>>>();
        }
    }
    
}
