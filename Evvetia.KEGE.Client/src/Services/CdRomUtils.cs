/*
 * Finds exam packages on optical drives. ReadEvvetia asks CdRomService for drive names, registers
 * them with the configurator, and hands each drive to the subclass's GetVoiceEvvetia, collecting
 * (file name, header, exam id) tuples into EvvetiaOnDisk. CdRomUtils implements that per-drive
 * scan on a background task bounded by a configurable wait, reading each file's metadata and
 * sorting files into found and invalid. If no drive yields a package, the base class falls back to
 * a Training folder beside the executable. The configurator's CdRom state and EvvetiaOnDisk are
 * rewritten on each ReadEvvetia call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Evvetia.Common.AutofacImpl;
using Evvetia.Common.Extensions;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Infrastructure.Enums;
using Evvetia.Entities.Entity;
using Evvetia.Extension;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Loggers;
using Evvetia.KEGE.Client.Core.Loggers;
using Evvetia.KEGE.Client.Wizard.Configuration;

namespace Evvetia.KEGE.Client.Services
{
    /// <summary>
    /// Holds the shared scan sequence; a subclass supplies only how one drive is read.
    /// </summary>
    public abstract class CdRomUtilsBase : ICdRomUtils
    {
        protected readonly IVoiceDatasourceService _datasource;
        protected readonly ILogger _logger;
        protected readonly IConfigurator _configurator;

        /// <summary>
        /// Contract for scanning one drive root: return the packages found, report unreadable file
        /// names through invalidFiles, and clear noCd once the drive is present.
        /// </summary>
        protected abstract IEnumerable<Tuple<string, EvvetiaHeader, Guid>> GetVoiceEvvetia(out IList<string> invalidFiles,
            string letter,
            ref bool noCd);

        /// <summary>
        /// Result of the latest ReadEvvetia call; it is replaced, not appended to, on each call.
        /// </summary>
        public List<Tuple<string, EvvetiaHeader, Guid>> EvvetiaOnDisk { get; set; }

        public CdRomUtilsBase(IVoiceDatasourceService datasource, ILogger logger, IConfigurator configurator)
        {
            _datasource = datasource;
            _logger = logger;
            _configurator = configurator;
        }

        /// <summary>
        /// Fallback source. A path is formed only when the wave code is above 90; otherwise path is
        /// null, the DirectoryInfo constructor throws, and the catch returns an empty sequence.
        /// Files whose header reads as null are skipped, and every item carries Guid.Empty as its
        /// exam id.
        /// </summary>
        protected IEnumerable<Tuple<string, EvvetiaHeader, Guid>> GetEvvetia()
        {
            var path = Events.GetAuditoriumInfo().WaveCode > 90
                ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Training")
                : null;

            var result = new List<Tuple<string, EvvetiaHeader, Guid>>();
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                foreach (var voiceFileInfo in di.GetFiles())
                {
                    var obj = AutofacBuilder.Get<IEvvetiaCreator>().ReadVoiceHeader(voiceFileInfo);
                    if (obj != null)
                    {
                        result.Add(new Tuple<string, EvvetiaHeader, Guid>(voiceFileInfo.Name, obj.EvvetiaHeader, Guid.Empty));
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return Enumerable.Empty<Tuple<string, EvvetiaHeader, Guid>>();
            }
        }

        /// <summary>
        /// noCd starts true and is passed by ref through every drive, so it ends false as soon as
        /// any drive root exists. invalidFiles is reassigned per drive, so it holds the list from
        /// the last drive scanned, or null when there are no drives.
        /// </summary>
        public IEnumerable<Tuple<string, EvvetiaHeader, Guid>> ReadEvvetia(out IList<string> invalidFiles,
            bool ignoreEvvetiaPackages,
            out bool noCd)
        {
            noCd = true;
            invalidFiles = null;
            // Clearing CurrentCd first lets the null check below detect that no drive produced
            // packages in this call.
            _configurator.CdRom.CurrentCd = null;
            EvvetiaOnDisk = new List<Tuple<string, EvvetiaHeader, Guid>>();
            _configurator.CdRom.SetCdRom(CdRomService.GetCdRomes(ignoreEvvetiaPackages).ToArray());
            foreach (var drive in _configurator.CdRom.CdRomNames)
            {
                var found = GetVoiceEvvetia(out invalidFiles, drive, ref noCd).ToList();
                EvvetiaOnDisk.AddRange(found);
                if (found.Any())
                {
                    _datasource.SaveJournal(
                        LoggerLournalExtensions.Set(ActionEnum.Info, drive.ToDriveName()));
                    // With packages on several drives the last drive that yielded packages
                    // becomes CurrentCd.
                    _configurator.CdRom.CurrentCd = drive.ToDriveName();
                }
            }

            // Training packages are used only when no drive yielded anything. CurrentCd stays null
            // in that case, so the not-found entry below is still journaled.
            if (!EvvetiaOnDisk.Any())
            {
                EvvetiaOnDisk = GetEvvetia().ToList();
            }
            
            if (_configurator.CdRom.CurrentCd == null)
            {
                // The journal write is queued on the thread pool, so ReadEvvetia returns without
                // waiting for it.
                EnvironmentService.AsyncRun(() =>
                {
                    _datasource.SaveJournal(LoggerLournalExtensions.Set(ActionEnum.Info, $"CD с КИМ не найден"));
                });
            }
            return EvvetiaOnDisk;
        }
    }

    public class CdRomUtils : CdRomUtilsBase
    {
        /// <summary>
        /// Upper bound for one drive scan, read once from the WaitReadCdInMinutes app setting; it
        /// is 60 when the setting is absent.
        /// </summary>
        private int _waitReadCdInMinutes;

        public CdRomUtils(IVoiceDatasourceService datasource, ILogger logger, IConfigurator configurator) : base(
            datasource, logger, configurator)
        {
            _waitReadCdInMinutes = System.Configuration.ConfigurationManager.AppSettings["WaitReadCdInMinutes"]?.To<int>() ?? 60;
        }

        protected override IEnumerable<Tuple<string, EvvetiaHeader, Guid>> GetVoiceEvvetia(out IList<string> invalidFiles,
            string letter,
            ref bool noCd)
        {
           
            var result = new List<Tuple<string, EvvetiaHeader, Guid>>();
            // letter is used directly as the directory path, so it must name the drive root.
            DirectoryInfo di = new DirectoryInfo(letter);
            IList<string> innerInvalidFiles = new List<string>();
            // The worker fills these locals, and they are copied to the out and ref parameters
            // only after the wait, because a lambda cannot capture ref or out parameters.
            bool innerNoCd = noCd;
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            // LongRunning asks the default scheduler for a dedicated thread, which keeps a slow
            // optical read off the thread pool.
            var task = Task.Factory.StartNew(() =>
            {
                try
                {
                    // Once false, the flag stays false: a present drive root clears it for the
                    // rest of the ReadEvvetia pass.
                    innerNoCd = innerNoCd && !di.Exists;
                    if (di.Exists)
                    {
                        foreach (var voiceFileInfo in di.GetFiles())
                        {
                            // Cancellation is checked only between files, so a file read already
                            // in progress still completes.
                            if(cancellationTokenSource.IsCancellationRequested) break;

                            var kegeMetadata = AutofacBuilder.Get<IEvvetiaCreator>().ReadKegeMetadata(voiceFileInfo);
                            if (kegeMetadata != null)
                            {
                                Guid examId = Guid.Empty;
                                // The exam id comes from the parent directory name only when
                                // Events.IsInternet() is true. Otherwise, or if the name does not
                                // parse as a Guid, it stays Guid.Empty.
                                if (Events.IsInternet())
                                {
                                    Guid.TryParse(di.Parent.Name, out examId);
                                }
                                result.Add(new Tuple<string, EvvetiaHeader, Guid>(voiceFileInfo.Name, kegeMetadata.EvvetiaHeader, examId));
                            }
                            else
                            {
                                // A file without readable metadata is reported by name and the
                                // scan goes on.
                                innerInvalidFiles.Add(voiceFileInfo.Name);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed; whatever was gathered before the exception
                    // is still returned.
                    AutofacBuilder.Get<ILogger>()
                        .Error(ex, true);
                }
            }, cancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

            // With the default of 60, the caller blocks for at most an hour per drive. On timeout
            // the worker is signalled to stop at its next file.
            if (!task.Wait(TimeSpan.FromMinutes(_waitReadCdInMinutes)))
            {
                cancellationTokenSource.Cancel();
            }

            noCd = innerNoCd;
            invalidFiles = innerInvalidFiles;
            return result;
        }
    }
}
