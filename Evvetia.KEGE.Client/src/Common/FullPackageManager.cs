/*
 * Locates, checks, reads and deletes the full and reserve package files for an exam through static
 * helpers that hold no instance state. Folder paths come from app settings with environment
 * variables expanded, and each has a temp folder beneath it. An exam's package file is found by
 * matching its stored file name against the folder listing. Checks and metadata reads open that
 * file and pass the stream to the registered IFullPackageCreator. ReadKims picks a PackageCreator
 * read mode from the load status of the decryption key. Removal deletes the file and, when asked,
 * clears and saves the exam's package record.
 */
using System;
using System.Linq;
using System.IO;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.KEGE.Client.Core.Common;
using Evvetia.Crypto.Infrastructure.KeyExchangeItems.KeyExchangeEntities;
using System.Configuration;
using Evvetia.Creator.Package;
using System.Collections.Generic;
using Evvetia.Entities.Packages;
using Evvetia.Entities.Entity;
using Evvetia.Creator.FullPackages;
using Evvetia.Crypto.Interfaces;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.StationLogic;
using Evvetia.Common.WMI;
using CommonServiceLocator;

namespace Evvetia.KEGE.Client.Common
{
    #region Полный пакет

    public class FullPackageManager
    {
        /// <summary>
        /// Папка, куда загружаются полные пакеты с КИМ.
        /// </summary>
        public static string FullPackageFolder => Environment.ExpandEnvironmentVariables(ConfigurationManager.AppSettings["PathToFullPackages"]);

        /// <summary>
        /// Папка, куда загружаются резервные полные пакеты с КИМ.
        /// </summary>
        public static string ReservePackageFolder => Environment.ExpandEnvironmentVariables(ConfigurationManager.AppSettings["PathToPdfArchives"]);

        /// <summary>
        /// Временая папка, куда складывается полный пакет.
        /// </summary>
        public static string TempFullPackageFolder => Path.Combine(FullPackageFolder, "temp");

        /// <summary>
        /// Временая папка, куда складывается резервный пакет.
        /// </summary>
        public static string TempReservePackageFolder => Path.Combine(ReservePackageFolder, "temp");

        /// <summary>
        /// Временная папка это не то, что хочет увидеть пользователь.
        /// Вычищаем её после использования.
        /// </summary>
        public static void ClearTemp()
        {
            // Only the full-package temp folder is removed here. Any error is ignored, so cleanup
            // never stops the caller.
            try
            {
                if (Directory.Exists(TempFullPackageFolder))
                {
                    // The recursive delete removes the folder itself along with its contents, so
                    // the next use needs CreateEmptyTempFolder to create it again.
                    Directory.Delete(TempFullPackageFolder, true);
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Deletes the exam's full package file and the temp folder. With removePackInfo true it
        /// also nulls exam.FullPackage and saves the exam, after which GetFullPackage returns an
        /// empty string for it.
        /// </summary>
        public static void RemovePackage(ExamInfo exam, bool removePackInfo)
        {
            // Any exception skips the remaining steps, including the record update and the menu
            // notification, and is dropped without being logged.
            try
            {
                // Resolved before exam.FullPackage is cleared below, because the lookup needs the
                // stored file name.
                string path = GetFullPackage(exam);

                AutofacBuilder.Get<ILogger>().Info($"Удаление полного пакета по пути {path}");
                // GetFullPackage returns null when no file matches and an empty string when
                // nothing is recorded; both cases skip the delete.
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                }

                ClearTemp();

                if (removePackInfo)
                {
                    exam.FullPackage = null;
                    Events.SaveAuditoriumInfo(exam, true);
                }

                // обновляем меню "сервис" главного окна
                // так как в зависимости от списка пакетов, оно должно формироваться
                // по другому
                AutofacBuilder.Get<IApplicationMessage>().OnChangePackage();
                AutofacBuilder.Get<ILogger>().Info($"Пакет по пути {path} удален");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Follows the same steps as RemovePackage for the reserve file. It also clears
        /// ReservePackageLoadDate, but it leaves the temp folder alone and sends no menu update.
        /// </summary>
        public static void RemoveReservePackage(ExamInfo exam, bool removePackInfo)
        {
            try
            {
                // Looked up first because the lookup relies on exam.ReservePackage, which may be
                // cleared below.
                string path = GetReservePackage(exam);

                AutofacBuilder.Get<ILogger>().Info($"Удаление резервных ЭМ по пути {path}");
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                }

                if (removePackInfo)
                {
                    exam.ReservePackage = null;
                    exam.ReservePackageLoadDate = null;
                    Events.SaveAuditoriumInfo(exam, true);
                }

                AutofacBuilder.Get<ILogger>().Info($"Пакет по пути {path} удален");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the full path of the file in FullPackageFolder whose name equals
        /// exam.FullPackage.FullPackageFileName. For example, a stored name a.pkg and folder files
        /// x.pkg and a.pkg give the path ending in a.pkg. The result is string.Empty when nothing
        /// is recorded, the folder is missing or it holds no files, and null when files exist but
        /// none match. The name match is exact and case-sensitive, and subfolders are not searched.
        /// </summary>
        public static string GetFullPackage(ExamInfo exam)
        {
            if (exam.FullPackage != null && Directory.Exists(FullPackageFolder))
            {
                var packages = Directory.GetFiles(FullPackageFolder);

                if (packages.Any())
                {
                    var currentPackage = packages.FirstOrDefault(p => exam.FullPackage.FullPackageFileName == Path.GetFileName(p));

                    return currentPackage;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Performs the same lookup as GetFullPackage over ReservePackageFolder, with the same
        /// empty-versus-null results.
        /// </summary>
        public static string GetReservePackage(ExamInfo exam)
        {
            if (exam.ReservePackage != null && Directory.Exists(ReservePackageFolder))
            {
                var packages = Directory.GetFiles(ReservePackageFolder);

                if (packages.Any())
                {
                    var currentPackage = packages.FirstOrDefault(p => exam.ReservePackage.FullPackageFileName == Path.GetFileName(p));

                    return currentPackage;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Ensures the temp folder exists and deletes its subfolders. Files lying directly in the
        /// folder stay, and a subfolder that cannot be deleted is left in place.
        /// </summary>
        public static void CreateEmptyTempFolder()
        {
            if (!Directory.Exists(TempFullPackageFolder))
            {
                Directory.CreateDirectory(TempFullPackageFolder);
            }
            else
            {
                foreach (var item in Directory.GetDirectories(TempFullPackageFolder))
                {
                    try
                    {
                        Directory.Delete(item, true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reserve counterpart of CreateEmptyTempFolder; loose files are kept and undeletable
        /// subfolders are skipped in the same way.
        /// </summary>
        public static void CreateEmptyReserveTempFolder()
        {
            if (!Directory.Exists(TempReservePackageFolder))
            {
                Directory.CreateDirectory(TempReservePackageFolder);
            }
            else
            {
                foreach (var item in Directory.GetDirectories(TempReservePackageFolder))
                {
                    try
                    {
                        Directory.Delete(item, true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the exam's full package file and reads it through ReadKims. When no file is
        /// recorded or found, the result is an empty sequence.
        /// </summary>
        public static IEnumerable<Tuple<Guid, int, IEnumerable<PackageEvvetia>>> GetEvvetiaFullPackage(ExamInfo exam)
        {
            var filePath = GetFullPackage(exam);

            return ReadKims(filePath);
        }

        public static IEnumerable<Tuple<Guid, int, IEnumerable<PackageEvvetia>>> GetEvvetiaReservePackage(ExamInfo exam)
        {
            var filePath = GetReservePackage(exam);

            return ReadKims(filePath);
        }

        /// <summary>
        /// Returns the key exchanges from the container metadata whose subject code matches the
        /// current auditorium exam and whose computer hash matches this machine. The result is an
        /// empty array when no metadata is loaded.
        /// </summary>
        public static KeyExchange[] GetKeys()
        {
            KeyExchange[] result = new KeyExchange[0];

            var keys = AppConfigContainer.GetContainerMetadata();
            // Computed once, before filtering, so every key is compared against the same hash.
            var resultHwid = WmiUtility.GetUniqueHash(out string hdwid);

            if (keys != null)
            {
                result = keys.KeyExchanges.Where(x => x.SubjectCode == Events.GetAuditoriumInfo().SubjectCode.SubjectCode && x.ComputerUniqueHash == resultHwid).ToArray();
            }

            return result;
        }

        /// <summary>
        /// Resolves the exam's file path, hands it back through path for the caller to use, and
        /// then validates that file.
        /// </summary>
        public static bool CheckFullPackage(ExamInfo exam, out string path)
        {
            path = GetFullPackage(exam);

            return CheckFullPackage(path);
        }

        /// <summary>
        /// Returns true only when the file exists and the creator returns non-null metadata with
        /// hash checking switched on. An empty or missing path returns false and writes no log
        /// entry.
        /// </summary>
        public static bool CheckFullPackage(string fullPackagePath)
        {
            bool result = false;

            if (!string.IsNullOrEmpty(fullPackagePath) && File.Exists(fullPackagePath))
            {
                // The stream is disposed as soon as this block ends, so the metadata read must
                // complete inside it.
                using (FileStream fileStream = new FileStream(fullPackagePath, FileMode.Open, FileAccess.Read))
                {
                    result = ServiceLocator.Current.GetInstance<IFullPackageCreator>()
                        .ReadFullPackageMetadata(fileStream, new FullPackageMetadataValidator { IgnoreHash = false }) != null;
                }

                AutofacBuilder.Get<ILogger>().Info($"Хэш-сумма {fullPackagePath}: {(result ? "True" : "False")}");
            }

            return result;
        }
        
        /// <summary>
        /// Chooses the read mode from the key status. Loaded reads normally, while NotFind passes
        /// an empty int sequence as a third argument. Any other status, an empty path or a missing
        /// file gives an empty sequence.
        /// </summary>
        private static IEnumerable<Tuple<Guid, int, IEnumerable<PackageEvvetia>>> ReadKims(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                var keyStatus = AppConfigContainer.IsKeyToDecryptEvvetiaLoad();
                var packageCreator = new PackageCreator();

                switch (keyStatus)
                {
                    case KeyLoadStatus.Loaded:
                        return packageCreator.ReadEvvetiaPackageFromFullPackage(filePath, PackageType.CreateVariant);
                    case KeyLoadStatus.NotFind:
                        return packageCreator.ReadEvvetiaPackageFromFullPackage(filePath, PackageType.CreateVariant, Enumerable.Empty<int>());
                }
            }

            return Enumerable.Empty<Tuple<Guid, int, IEnumerable<PackageEvvetia>>>();
        }

        /// <summary>
        /// Works like CheckFullPackage but returns the metadata itself and lets the caller turn
        /// hash checking off. The result is null when the path is empty, the file is missing or the
        /// read yields nothing.
        /// </summary>
        public static FullPackageMetadata ReadFullPackageMetadata(string fullPackagePath, bool ignoreHash)
        {
            FullPackageMetadata result = null;

            // Resolved before the existence check, so the service locator must be configured even
            // when the file is missing.
            var fullPackageCreator = ServiceLocator.Current.GetInstance<IFullPackageCreator>();

            if (!string.IsNullOrEmpty(fullPackagePath) && File.Exists(fullPackagePath))
            {
                using (FileStream fileStream = new FileStream(fullPackagePath, FileMode.Open, FileAccess.Read))
                {
                    result = fullPackageCreator.ReadFullPackageMetadata(fileStream, new FullPackageMetadataValidator { IgnoreHash = ignoreHash });
                }
            }

            return result;
        }
    }

    #endregion
}
