/*
 * Finds the folders or drive letters that hold exam packages for a station, and picks the source
 * by the auditorium's mode: a package folder for offline auditoriums, removable USB drives,
 * package files unpacked to a temp folder in internet mode, or physical CD drives found through
 * WMI. GetCdRomes chooses one source, stores the list in the configurator's CdRom settings and
 * returns it. GetFromFullPackage writes each package's file bytes to disk and returns one folder
 * per package.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.StationLogic;
using Evvetia.Common.WMI;
using Evvetia.Entities.Packages;
using Evvetia.KEGE.Client.Common;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;

namespace Evvetia.KEGE.Client.Services
{
    public class CdRomService
    {
        /// <summary>
        /// Опрос всех имеющихся CD или DVD приводов
        /// </summary>
        public static List<string> GetCdRomes(bool ignoreEvvetiaPackages)
        {
            var cdroms = new List<string>();

            // The auditorium's package is used only offline and when ignoreEvvetiaPackages is
            // false. Otherwise USB mode is checked before internet mode, so if both flags are set
            // the USB drives win.
            if (!Events.IsInternet() && Events.GetAuditoriumInfo().Package != null && !ignoreEvvetiaPackages)
            {
                cdroms.Add(Events.GetAuditoriumInfo().Package.PackageFolder);
            }
            else if (Events.IsUsb())
            {
                cdroms.AddRange(GetUsbFlash());
            }
            else if (Events.IsInternet())
            {
                cdroms.AddRange(GetFromFullPackage());
            }
            else
            {
                cdroms.AddRange(AutofacBuilder.Get<IWmiService>().FindRealCdDrivesLetters());
            }

            // The configurator gets exactly the returned list, even when it is empty.
            AutofacBuilder.Get<IConfigurator>().CdRom.SetCdRom(cdroms.ToArray());
            return cdroms;
        }

        public static List<string> GetUsbFlash()
        {
            return RemovableDriveList.Get();
        }

        /// <summary>
        /// A reserve package takes priority over the full package. Each package is written to
        /// temp\{guid}\{two-digit code}, for example ...\{guid}\05, and that folder is returned
        /// even when writing some files fails.
        /// </summary>
        private static List<string> GetFromFullPackage()
        {
            var result = new List<string>();

            IEnumerable<Tuple<Guid, int, IEnumerable<PackageEvvetia>>> regionPackages = null;
            string tempFolder;
            // The package source is chosen first, and only then is its matching temp folder
            // prepared and taken as the write root.
            if (Events.GetAuditoriumInfo().ReservePackage != null)
            {
                regionPackages = FullPackageManager.GetEvvetiaReservePackage(Events.GetAuditoriumInfo());
                FullPackageManager.CreateEmptyReserveTempFolder();
                tempFolder = FullPackageManager.TempReservePackageFolder;
            }
            else
            {
                regionPackages = FullPackageManager.GetEvvetiaFullPackage(Events.GetAuditoriumInfo());
                FullPackageManager.CreateEmptyTempFolder();
                tempFolder = FullPackageManager.TempFullPackageFolder;
            }


            // With no packages the result stays empty, but the temp folder has already been
            // prepared.
            if (regionPackages.Any())
            {
                foreach (var regionPackage in regionPackages)
                {
                    // Item2 is padded to at least two digits, so 5 becomes "05" and 123 stays
                    // "123".
                    var exam = Path.Combine(tempFolder, regionPackage.Item1.ToString(), regionPackage.Item2.ToString("00"));

                    result.Add(exam);

                    // The subfolder is created only if missing, so files from an earlier run that
                    // are not overwritten stay in it.
                    if (!Directory.Exists(exam)) Directory.CreateDirectory(exam);

                    foreach (var evvetia in regionPackage.Item3)
                    {
                        try
                        {
                            // FileMode.Create overwrites a file of the same name left from an
                            // earlier run.
                            using (var fs = new FileStream(Path.Combine(exam, evvetia.FileName), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                            {
                                fs.Write(evvetia.Evvetia, 0, evvetia.Evvetia.Length);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed write is logged and the loop goes on to the next file, so
                            // one bad file does not stop the rest.
                            AutofacBuilder.Get<ILogger>().Error(ex, true);
                        }
                    }
                }
            }
            return result;
        }
    }
}
