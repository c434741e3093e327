/*
 * Reads zip archives from the root of each configured CD-ROM drive, with one password obtained
 * from Events.GetPasswordEvvetia. DecryptProccess refreshes the drive list and then calls
 * ExtractVoiceEvvetia on each drive in turn. ExtractVoiceEvvetia decompresses every zip into a map
 * from archive name to that archive's extracted byte arrays and reports an EvvetiaArchiveState,
 * and the first drive giving a state other than NoFiles decides the result. GetVoiceEvvetia
 * overrides the base class to parse EVVETIA headers from the same archives on a background task.
 * That task shares its result list with the calling thread under a lock, and the caller waits for
 * it only a bounded time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Evvetia.Common;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Infrastructure;
using Evvetia.Compress;
using Evvetia.Compress.Items;
using Evvetia.Compress.Sources;
using Evvetia.Creator;
using Evvetia.Crypto.Infrastructure;
using Evvetia.Entities.Entity;
using Evvetia.KEGE.Client.Core;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;
using Evvetia.Kege.Datasource;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Adds archive-based reading to CdRomUtilsBase; the constructor only forwards its dependencies
    /// to the base, which also supplies the _logger used below.
    /// </summary>
    public class CdRomUtilEvvetiaArchived : CdRomUtilsBase
    {
        public CdRomUtilEvvetiaArchived(IVoiceDatasourceService datasource, ILogger logger, IConfigurator configurator) : base(datasource, logger, configurator)
        {
        }

        /// <summary>
        /// Чтение данных их архива (на диске)
        /// </summary>
        /// <param name="letter">Диск</param>
        /// <param name="kims">Словарь с файлами</param>
        private EvvetiaArchiveState ExtractVoiceEvvetia(string letter, out Dictionary<string, List<byte[]>> kims)
        {
            // Entries are added only for archives that decompress without throwing, keyed by the
            // archive's file name without its folder.
            var dic = new Dictionary<string, List<byte[]>>();
            // Stays NoFiles unless an archive fails, and it is consulted only when no archive
            // succeeded.
            var rslt = EvvetiaArchiveState.NoFiles;
            var passworddata = Events.GetPasswordEvvetia();
            var dInfo = new DirectoryInfo(letter);
            // A missing drive path leaves the dictionary empty, so the method returns NoFiles.
            if (dInfo.Exists)
            {
                var files = dInfo.GetFiles("*.zip");
                foreach (FileInfo fileInfo in files)
                {
                    try
                    {
                        var arg = new DecompressArgument()
                                  {
                                      Source = new ZipFileSource(fileInfo.FullName),
                                      Password = passworddata.Password
                                  };
                        // All files of one archive become a single list in the order ZipDeCompress
                        // returns them; if that call throws, this archive gets no entry.
                        dic.Add(fileInfo.Name, CompressFiles.ZipDeCompress(arg).Select(x => x.File).ToList());
                    }
                    catch (ArgumentException)
                    {
                    }
                    catch (Compress.Exceptions.BadPasswordException)
                    {
                        // A bad password is recorded even after an earlier Error, and the check
                        // below keeps a later general error from replacing it.
                        rslt = EvvetiaArchiveState.BadPassword;
                    }
                    catch (Exception ex)
                    {
                        // Other failures are logged; an ArgumentException, caught above, is
                        // ignored without logging or changing the state.
                        _logger.Error(ex, true);
                        if (rslt != EvvetiaArchiveState.BadPassword)
                        {
                            rslt = EvvetiaArchiveState.Error;
                        }
                    }
                }
            }
            // One good archive makes the whole drive Ok even if others on it failed, e.g. one
            // readable zip and one with a wrong password give Ok with one entry.
            if (dic.Count > 0)
            {
                kims = dic;
                return EvvetiaArchiveState.Ok;
            }
            // On every non-Ok outcome the caller gets an empty dictionary, never null.
            kims = new Dictionary<string, List<byte[]>>();
            return rslt;
        }


        /// <summary>
        /// Reads EVVETIA headers from every zip on the drive in a background task limited to 60
        /// seconds.
        /// </summary>
        protected override IEnumerable<Tuple<string, EvvetiaHeader, Guid>> GetVoiceEvvetia(out IList<string> invalidFiles, string letter, ref bool noCd)
        {
            invalidFiles = new List<string>();
            // Copied because a lambda cannot capture a ref parameter; written back after the wait.
            bool innerNoCd = noCd;
            // Fetched once on the calling thread; every archive read by the task uses this same
            // password.
            var passworddata = Events.GetPasswordEvvetia();
            List<Tuple<string, EvvetiaHeader, Guid>> result = new List<Tuple<string, EvvetiaHeader, Guid>>();
            // The token passed to StartNew only keeps the task from starting if it is already
            // cancelled; the loop itself polls IsCancellationRequested between archives.
            CancellationTokenSource cTs = new CancellationTokenSource();
            Task t = Task.Factory.StartNew(
               () =>
               {
                   try
                   {
                       DirectoryInfo dInfo = new DirectoryInfo(letter);
                       // noCd stays true only if it came in true and the drive path does not
                       // exist.
                       innerNoCd = innerNoCd && !dInfo.Exists;
                       if (dInfo.Exists)
                       {
                           FileInfo[] files = dInfo.GetFiles("*.zip");
                           foreach (FileInfo fileInfo in files)
                           {
                               // A failure in one archive, including a wrong password, is
                               // swallowed so the remaining archives are still read.
                               try
                               {
                                   // After cancellation the remaining archives are skipped but the
                                   // loop still runs to its end.
                                   if (cTs.IsCancellationRequested)
                                   {
                                       continue;
                                   }
                                   DecompressArgument arg = new DecompressArgument();
                                   arg.Source = new ZipFileSource(fileInfo.FullName);
                                   arg.Password = passworddata.Password;
                                   IEnumerable<DecompressResult> files1 = CompressFiles.ZipDeCompress(arg);
                                   foreach (DecompressResult decompressResult in files1)
                                   {
                                       // Every extracted file is parsed and null results are
                                       // skipped, so one archive can yield several tuples, each
                                       // paired with the archive name and Guid.Empty.
                                       VoiceEvvetiaItem evvetia = AutofacBuilder.Get<IEvvetiaCreator>().ReadEvvetia(decompressResult.File);
                                       if (evvetia != null)
                                       {
                                           lock (result)
                                           {
                                               result.Add(new Tuple<string, EvvetiaHeader, Guid>(fileInfo.Name, evvetia, Guid.Empty));
                                           }
                                       }
                                   }
                               }
                               catch (Exception)
                               {
                               }
                           }
                       }
                   }
                   catch (Exception ex)
                   {
                       // Only failures outside the per-archive handler, such as listing the
                       // directory, reach here, and they are logged through the container's
                       // logger.
                       AutofacBuilder.Get<ILogger>().Error(ex, true);
                   }
               }, cTs.Token,
               TaskCreationOptions.LongRunning,
               TaskScheduler.Default);
            // On timeout the task keeps running and may still add to its list, so a copy taken
            // under the lock is returned.
            if (t.Wait(TimeSpan.FromSeconds(60)) == false)
            {
                cTs.Cancel();
            }
            noCd = innerNoCd;
            lock (result)
            {
                return result.ToList();
            }
        }

        /// <summary>
        /// Чтение данных их архива (на диске) Общая функция
        /// </summary>
        /// <returns>Состояние чтения</returns>
        public DecryptEvvetiaState DecryptProccess()
        {
            // Refreshes the list of CD-ROM drives before scanning so newly inserted discs are
            // seen.
            AutofacBuilder.Get<IConfigurator>().CdRom.SetCdRom(CdRomService.GetCdRomes(false).ToArray());
            // Reassigned through the out parameter on each drive, so it holds the result of the
            // last drive checked.
            Dictionary<string, List<byte[]>> evvetia;
            // State starts at the enum default and Collection at null until a drive is checked.
            var dks = new DecryptEvvetiaState();


            foreach (var cdRomeName in AutofacBuilder.Get<IConfigurator>().CdRom.CdRomNames)
            {
                // Drives are tried in order; the first Ok, BadPassword or Error result ends the
                // search.
                EvvetiaArchiveState result = ExtractVoiceEvvetia(cdRomeName, out evvetia);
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
                // NoFiles records the empty collection and moves on to the next drive instead of
                // returning.
                if (result == EvvetiaArchiveState.NoFiles)
                {
                    dks.State = EvvetiaArchiveState.NoFiles;
                    dks.Collection = evvetia;
                }
            }
            // After all drives give NoFiles, or none exist, the state is NoFiles with an empty or
            // null collection.
            if (dks.Collection == null || !dks.Collection.Any())
            {
                dks.State = EvvetiaArchiveState.NoFiles;
            }
            return dks;
        }
    }

    /// <summary>
    /// Result of DecryptProccess: the archive state plus the archive-name-to-files map, which is
    /// empty rather than null whenever at least one drive was checked.
    /// </summary>
    public class DecryptEvvetiaState
    {
        public EvvetiaArchiveState State { get; set; }
        public Dictionary<string, List<byte[]>> Collection { get; set; }
    }
}
