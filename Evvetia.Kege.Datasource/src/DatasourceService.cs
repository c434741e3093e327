/*
 * Wraps one embedded db4o object container as the program's generic object store: typed queries,
 * saves, deletes and commits, plus a backup that writes exams and journal entries as
 * length-prefixed records. Most methods first check whether the container is closed and then do
 * nothing or return null. Queries with results pass through MutexAction<T>, which logs any
 * exception, reopens the container file unless Dispose has run, and returns the default value. The
 * folder and database path live in static fields that every constructor call overwrites, and
 * EnvironmentSpecialFolder reads that folder name when it first builds its paths.
 */
namespace Evvetia.Kege.Datasource
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Db4objects.Db4o;
    using Db4objects.Db4o.Config;
    using Db4objects.Db4o.TA;

    using Evvetia.Common.Infrastructure.Enums;
    using Evvetia.Common.Services;
    using Evvetia.Kege.Datasource.Data;
    using Evvetia.Kege.Datasource.Helpers;
    using Evvetia.Kege.Datasource.Loggers;
    using Evvetia.Common.Infrastructure;

    public class DatasourceService : IVoiceDatasourceService, IDatasourceService, IDisposable
    {
        private readonly ILogger _logger;

        public static string FolderName => _folderName;

        public DatasourceService(ILogger logger, string version, string folder, Version _version)
        {
            _logger = logger;
            try
            {
                // Must be set before InitializeDbFile: if EnvironmentSpecialFolder has not been
                // used yet, its static constructor runs there and builds RecordPath from this
                // folder name. That constructor runs only once, so a later instance with another
                // folder still gets the first paths.
                _folderName = folder;
                _dbFile = InitializeDbFile(version);
                // This per-instance copy is the file MutexAction<T> reopens after an error, and
                // later constructors changing the static path do not affect it.
                _instanceDbFile = _dbFile;

                var configuration = Db4oEmbedded.NewConfiguration();
                configuration.Common.Add(new TransparentActivationSupport());
                // Both branches open the file at _dbFile, and db4o creates it when it is missing.
                if (File.Exists(_dbFile))
                {
                    this.db = Db4oEmbedded.OpenFile(_dbFile);
                }
                else
                {
                    this.db = Db4oEmbedded.OpenFile(Db4oEmbedded.NewConfiguration(), _dbFile);
                }

                // Turns on field indexes for the named fields of these five types, through the
                // open container's configuration.
                this.db.Ext().Configure().ObjectClass(typeof(EvvetiaInfo)).ObjectField("EvvetiaNumber").Indexed(true);
                this.db.Ext().Configure().ObjectClass(typeof(ExamInfo)).ObjectField("ExamGlobalId").Indexed(true);
                this.db.Ext().Configure().ObjectClass(typeof(Exam)).ObjectField("ExamGlobalId").Indexed(true);
                this.db.Ext().Configure().ObjectClass(typeof(Region)).ObjectField("RegionCode").Indexed(true);
                this.db.Ext().Configure().ObjectClass(typeof(Subject)).ObjectField("SubjectCode").Indexed(true);
            }
            catch (Exception e)
            {
                _logger.Error(e, true);
                // Any startup failure is logged and surfaced as FailDatabaseException, whose fixed
                // message replaces the original error.
                throw new FailDatabaseException("Ошибка при инициализации базы данных");
            }
        }

        public static string DbFile => _dbFile;

        public void SetInstance(IDatasourceService instance)
        {
            // Sets the static Instance shared across the assembly; the constructor itself never
            // sets it.
            Instance = instance;
        }

        internal static IDatasourceService Instance { get; set; }

        private static string _folderName = string.Empty;

        private static string _dbFile = string.Empty;

        /// <summary>
        /// Creates the record folder when it is missing and returns the database path inside it,
        /// with the version string as the file name.
        /// </summary>
        private static string InitializeDbFile(string version)
        {
            var di = new DirectoryInfo(EnvironmentSpecialFolder.RecordPath);

            if (!di.Exists)
            {
                di.Create();
            }

            return Path.Combine(di.FullName, version);
        }

        /// <summary>
        /// Stores only the items not already present, judged by Contains and so by the entity's
        /// Equals, then commits once; on a closed container nothing is stored.
        /// </summary>
        private void Initialize<T>(IEnumerable<T> items)
            where T : DatasourceEnity
        {
            if (this.db.Ext().IsClosed())
            {
                return;
            }

            var result = this.GetAll<T>().ToList();
            foreach (var item in items)
            {
                if (!result.Contains(item))
                {
                    this.db.Store(item);
                }
            }

            this.db.Commit();
        }

        /// <summary>
        /// Returns null rather than an empty list when the container is closed or the query throws,
        /// so callers must check for null.
        /// </summary>
        public IList<T> GetAll<T>() where T : DatasourceEnity
        {
            return
                this.MutexAction(() =>
                        {
                            if (this.db.Ext().IsClosed())
                            {
                                return null;
                            }

                            return this.db.Query<T>().ToList();
                        });
        }

        public IList<T> GetAll<T>(Predicate<T> match) where T : DatasourceEnity
        {
            return
                this.MutexAction(
                    () =>
                        {
                            if (this.db.Ext().IsClosed())
                            {
                                return null;
                            }

                            return this.db.Query(match).ToList();
                        });
        }

        /// <summary>
        /// Deletes every match, then commits once; on a closed container nothing happens, and an
        /// error is logged, not thrown.
        /// </summary>
        public void Remove<T>(Predicate<T> match) where T : DatasourceEnity
        {
            this.MutexAction(
                () =>
                    {
                        if (db.Ext().IsClosed())
                        {
                            return;
                        }

                        foreach (var item in db.Query(match))
                        {
                            this.db.Delete(item);
                        }

                        this.db.Commit();
                    });
        }

        /// <summary>
        /// Store followed by Commit makes the save durable at once; errors are logged and swallowed
        /// by MutexAction.
        /// </summary>
        public void Save<T>(T item)
            where T : DatasourceEnity
        {
            this.MutexAction(() =>
                {
                    if (this.db.Ext().IsClosed())
                    {
                        return;
                    }

                    this.db.Store(item);
                    this.db.Commit();
                });
        }

        /// <summary>
        /// Enumerates the whole sequence inside MutexAction, so a lazily built sequence is
        /// evaluated here, and commits once at the end.
        /// </summary>
        public void SaveCollection<T>(IEnumerable<T> items) where T : DatasourceEnity
        {
            this.MutexAction(
                () =>
                    {
                        if (db.Ext().IsClosed())
                        {
                            return;
                        }

                        foreach (var item in items)
                        {
                            this.db.Store(item);
                        }

                        this.db.Commit();
                    });
        }

        /// <summary>
        /// Returns the first match, or null when the container is closed, nothing matches or the
        /// query fails.
        /// </summary>
        public T Get<T>(Predicate<T> match)
            where T : DatasourceEnity
        {
            if (db.Ext().IsClosed())
            {
                return null;
            }

            return
                this.MutexAction(() => this.db.Query(match).FirstOrDefault());
        }

        /// <summary>
        /// Gives the first stored object of type T, relying only on MutexAction&lt;T&gt; for
        /// failures, with no closed check of its own.
        /// </summary>
        public T Get<T>()
            where T : DatasourceEnity
        {
            return
                this.MutexAction(() => this.db.Query<T>().FirstOrDefault());
        }

        /// <summary>
        /// Builds the whole backup in memory, then writes it to the file: first each ExamInfo, then
        /// each LoggerLournal, each as an Int32 length followed by its serialized data. onComplete
        /// gets the path on success and null on failure.
        /// </summary>
        public void Backup(string path, Action<string> onComplete)
        {
            try
            {
                using (var fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // OpenOrCreate keeps existing bytes, so the file is truncated first to leave
                    // no tail from a longer earlier backup.
                    fs.SetLength(0);
                    using (var ms = new MemoryStream())
                    {
                        BinaryWriter bw = new BinaryWriter(ms);
                        // A closed container makes GetAll return null, so ToArray throws and the
                        // catch reports null to onComplete.
                        var exams = this.GetAll<ExamInfo>().ToArray();
                        this.Include(exams, bw);
                        var gl = this.GetAll<LoggerLournal>().ToArray();
                        this.Include(gl, bw);
                        fs.Write(ms.ToArray(), 0, (int)ms.Length);
                    }
                }

                onComplete?.Invoke(path);
            }
            catch (Exception e)
            {
                _logger.Error(e, true);
                onComplete?.Invoke(null);
            }
        }

        public void SaveJournal(ILoggerLournal journal)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// An item that fails to serialize is logged and skipped, so the output holds only the
        /// records that did serialize.
        /// </summary>
        private void Include<T>(T[] data, BinaryWriter bw)
        {
            foreach (var item in data)
            {
                try
                {
                    var exam = Evvetia.Serializer.Serializer.XSerializer.Serialize(item);
                    bw.Write(exam.Length);
                    bw.Write(exam);
                }
                catch (Exception e)
                {
                    _logger.Error(e, true);
                }
            }
        }

        /// <summary>
        /// Reads the length-prefixed records written by Backup and hands each record's bytes to
        /// FileManager.SaveFile for the file named after the input plus _result.txt; nothing is put
        /// back into the container. onComplete gets that path, or null on any failure.
        /// </summary>
        public void RestoreBackup(string pathInput, Action<string> onComplete)
        {
            try
            {
                using (var fs = new FileStream(pathInput, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader br = new BinaryReader(fs);
                    // Loops until the end of the stream; a truncated last record makes ReadBytes
                    // return fewer bytes than its length, and a cut-off length makes ReadInt32
                    // throw into the catch.
                    while (fs.CanRead && fs.Position < fs.Length)
                    {
                        var length = br.ReadInt32();
                        var buffer = br.ReadBytes(length);
                        Files.Core.FileManager.SaveFile($"{pathInput}_result.txt", buffer, true, false, false);
                    }
                }

                onComplete?.Invoke($"{pathInput}_result.txt");
            }
            catch (Exception e)
            {
                _logger.Error(e, true);
                onComplete?.Invoke(null);
            }
        }

        /// <summary>
        /// Deletes and commits at once, and unlike the query methods it does not catch errors.
        /// </summary>
        public void Delete<T>(T item) where T : DatasourceEnity
        {
            if (this.db.Ext().IsClosed())
            {
                return;
            }

            this.db.Delete(item);
            this.db.Commit();
        }

        /// <summary>
        /// Leaves item as the only stored T: each old one is deleted with its own commit before
        /// item is stored. A null from GetAll, meaning closed or failed, leaves the store
        /// unchanged.
        /// </summary>
        public void SaveSingle<T>(T item) where T : DatasourceEnity
        {
            var oldItems = this.GetAll<T>();
            if (oldItems == null)
            {
                return;
            }

            if (oldItems.Any())
            {
                foreach (var oldItem in oldItems)
                {
                    this.Delete(oldItem);
                }
            }

            this.db.Store(item);
            this.db.Commit();
        }

        public void UnloadJournal(string path, Action<string> onComplete)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the other journal methods, this one commits at once and logs errors instead of
        /// throwing them.
        /// </summary>
        public void SaveJournal(LoggerLournal item)
        {
            try
            {
                if (this.db.Ext().IsClosed())
                {
                    return;
                }

                this.db.Store(item);
                this.db.Commit();
            }
            catch (Exception e)
            {
                _logger.Error(e, true);
            }
        }

        /// <summary>
        /// Stores a StartExam journal entry without committing it; it becomes durable at the next
        /// Commit, such as the one in Flush.
        /// </summary>
        public void SaveJournalActiveExam(ExamInfo currentExam)
        {
            if (this.db.Ext().IsClosed())
            {
                return;
            }

            LoggerLournal currentItem = new LoggerLournal { Action = ActionEnum.StartExam, CurrentExam = currentExam.ToLogExam() };
            this.db.Store(currentItem);
        }

        /// <summary>
        /// Also stored without a commit, like SaveJournalActiveExam.
        /// </summary>
        public void SaveJournalActiveEvvetiaNumber(string evvetiaNumber, string registrationNumber)
        {
            if (this.db.Ext().IsClosed())
            {
                return;
            }

            LoggerLournal currentItem = new LoggerLournal { EvvetiaNumber = evvetiaNumber, RegistrationNumber = registrationNumber };
            this.db.Store(currentItem);
        }

        /// <summary>
        /// Commits whatever has been stored since the last commit, such as the uncommitted journal
        /// entries above.
        /// </summary>
        public void Flush()
        {
            if (this.db.Ext().IsClosed())
            {
                return;
            }

            this.db.Commit();
        }

        /// <summary>
        /// Runs the action unless the container is closed, and logs any exception instead of
        /// throwing it.
        /// </summary>
        private void MutexAction(Action action)
        {
            try
            {
                if (this.db.Ext().IsClosed())
                {
                    return;
                }

                action();
            }
            catch (Exception e)
            {
                _logger.Error(e, true);
            }
        }

        /// <summary>
        /// On an exception it logs, then, unless Dispose has run, disposes the container and
        /// reopens the per-instance file so later calls get a fresh one. The caller receives
        /// default(T), which is null for the lists and entities returned here.
        /// </summary>
        private T MutexAction<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                _logger.Error(e, true);
                if (!_disposed)
                {
                    db.Dispose();
                    this.db = Db4oEmbedded.OpenFile(_instanceDbFile);
                }
            }

            return default(T);
        }

        private IObjectContainer db = null;

        private string _instanceDbFile = string.Empty;

        /// <summary>
        /// Set by Dispose so that MutexAction&lt;T&gt; does not reopen the container afterwards.
        /// </summary>
        private bool _disposed;

        public void Dispose()
        {
            _disposed = true;
            this.db?.Dispose();
        }
    }

    /// <summary>
    /// Keeps its message in a field and returns it from Message, since the base constructor is
    /// given none.
    /// </summary>
    public class FailDatabaseException : Exception
    {
        public FailDatabaseException(string message)
        {
            this._message = message;
        }

        private string _message = string.Empty;

        public override string Message => _message;
    }
}
