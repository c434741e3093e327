/*
 * Finds the zip archives for the current exam in the roaming application data folder
 * "EvvetiaSource", unpacks each one with the exam password and reports the outcome as a
 * DecryptEvvetiaState. DecryptProccess builds a file-name mask from the auditorium info and passes
 * it to ExtractVoiceEvvetia. That method returns a status and fills an out dictionary that maps
 * each archive's file name to the byte arrays of its entries. If even one archive unpacks, the
 * result is Ok, whatever happened to the others. Otherwise a bad password outranks a general
 * error, and if nothing matched, NoFiles is returned.
 */
using Evvetia.Common.Infrastructure;
using Evvetia.Compress;
using Evvetia.Compress.Items;
using Evvetia.Compress.Sources;
using Evvetia.Crypto.Infrastructure;
using Evvetia.Entities.Entity;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.Kege.Datasource.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Evvetia.Common.AutofacImpl;
using Evvetia.Creator;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Reads EVVETIA task archives from the roaming application data folder instead of a disc.
    /// </summary>
    public class AppDataEvvetiaArchived
    {
        private readonly ILogger _logger;

        public AppDataEvvetiaArchived(ILogger logger)
        {
            _logger = logger;
        }

        public DecryptEvvetiaState DecryptProccess()
        {

            Dictionary<string, List<byte[]>> evvetia;
            var dks = new DecryptEvvetiaState();
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvvetiaSource");
            ExamInfo exam = Events.GetAuditoriumInfo();
            // The mask has the form region_subject_yyyyMMdd.zip. For wave codes below 90 the
            // region is padded to two digits (region 7 gives "07_..."). Otherwise "*" matches
            // archives for every region.
            string fileMask = $"{(exam.WaveCode < 90 ? exam.AuditoriumInfo.RegionCode.ToString("00") : "*")}_{exam.SubjectCode.SubjectCode}_{exam.ExamDateDate:yyyyMMdd}.zip";

            EvvetiaArchiveState result = ExtractVoiceEvvetia(directory, fileMask, out evvetia);
            if (result == EvvetiaArchiveState.Ok)
            {
                dks.State = EvvetiaArchiveState.Ok;
                dks.Collection = evvetia;
                return dks;
            }
            if (result == EvvetiaArchiveState.BadPassword)
            {
                dks.State = EvvetiaArchiveState.BadPassword;
                dks.Collection = evvetia;
                return dks;
            }
            if (result == EvvetiaArchiveState.Error)
            {
                dks.State = EvvetiaArchiveState.Error;
                dks.Collection = evvetia;
                return dks;
            }
            // A NoFiles result falls through to the emptiness check below instead of returning at
            // once.
            if (result == EvvetiaArchiveState.NoFiles)
            {
                dks.State = EvvetiaArchiveState.NoFiles;
                dks.Collection = evvetia;
            }
            // This also covers a status that none of the checks above handles, where Collection
            // was never assigned and stays null, so the caller gets NoFiles rather than a null
            // collection with an unknown state.
            if (dks.Collection == null || !dks.Collection.Any())
            {
                dks.State = EvvetiaArchiveState.NoFiles;
            }
            return dks;
        }

        /// <summary>
        /// Чтение данных их архива (в каталоге C:\Users\user\AppData\Roaming\EvvetiaSource
        /// </summary>
        /// <param name="directory">Каталог</param>
        /// <param name="fileMask">Маска имени файла</param>
        /// <param name="kims">Словарь с файлами</param>
        private EvvetiaArchiveState ExtractVoiceEvvetia(string directory, string fileMask, out Dictionary<string, List<byte[]>> kims)
        {
            Dictionary<string, List<byte[]>> dic = new Dictionary<string, List<byte[]>>();
            // Starting at NoFiles means that a missing directory, or a directory with no matching
            // archives, reports NoFiles rather than Error.
            var rslt = EvvetiaArchiveState.NoFiles;
            // The password is read once and used for every matching archive.
            var passworddata = Events.GetPasswordEvvetia();
            var dInfo = new DirectoryInfo(directory);
            if (dInfo.Exists)
            {
                FileInfo[] files = dInfo.GetFiles(fileMask, SearchOption.TopDirectoryOnly);
                foreach (FileInfo fileInfo in files)
                {
                    try
                    {
                        var arg = new DecompressArgument()
                        {
                            Source = new ZipFileSource(fileInfo.FullName),
                            Password = passworddata.Password
                        };
                        // Each archive's entries become a list of raw file bytes, stored under the
                        // archive's bare file name.
                        dic.Add(fileInfo.Name, CompressFiles.ZipDeCompress(arg).Select(x => x.File).ToList());
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (Evvetia.Compress.Exceptions.BadPasswordException)
                    {
                        // An ArgumentException above leaves the state unchanged, so that archive
                        // is skipped without logging.
                        rslt = EvvetiaArchiveState.BadPassword;
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, true);
                        // This keeps BadPassword from being downgraded. Whichever order the
                        // archives fail in, BadPassword wins over Error.
                        if (rslt != EvvetiaArchiveState.BadPassword)
                        {
                            rslt = EvvetiaArchiveState.Error;
                        }
                    }
                }
            }
            if (dic.Count > 0)
            {
                kims = dic;
                return EvvetiaArchiveState.Ok;
            }
            else
            {
                // On failure the caller gets an empty dictionary, never null, together with the
                // accumulated state.
                kims = new Dictionary<string, List<byte[]>>();
                return rslt;
            }
        }
    }
}
