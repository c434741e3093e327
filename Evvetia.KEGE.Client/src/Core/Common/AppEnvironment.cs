/*
 * Handles application-level housekeeping: restarting or exiting after closing the single-instance
 * mutex, checking that the database holds reference data and offering to delete it, setting a
 * Russian culture with dd.MM.yyyy dates, and reporting the assembly, OS and database versions.
 * IsValidDatabase returns an AppState that tells the caller whether to resume, restart or exit.
 * When it returns Restart, it has already disposed the data source and removed the database file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Evvetia.Common.Helper;
using Evvetia.Common.Infrastructure;
using Evvetia.Common.Services;
using Evvetia.Kege.Datasource;
using Evvetia.Kege.Datasource.Data;
using Evvetia.KEGE.Client.Services;

namespace Evvetia.KEGE.Client.Core.Common
{
    public class AppEnvironment : IAppEnvironment
    {
        private readonly IVoiceDatasourceService _datasource;
        private readonly ILogger _logger;

        public AppEnvironment(IVoiceDatasourceService datasource, ILogger logger)
        {
            _datasource = datasource;
            _logger = logger;
        }

        public void Restart()
        {
            // The mutex is closed before Application.Restart, which starts a new instance of the
            // application, so this process no longer holds it when that instance starts.
            SingleInstance.CloseMutex();
            Application.Restart();
        }

        public void Exit()
        {
            SingleInstance.CloseMutex();
            Application.Exit();
        }

        public AppState IsValidDatabase()
        {
            try
            {
                var r = _datasource.GetAll<Region>();
                var w = _datasource.GetAll<Wave>();
                var s = _datasource.GetAll<Subject>();
                // IsValidCollection returns true when any of regions, waves or subjects is empty,
                // and that case is treated as a damaged file.
                if (IsValidCollection(r, w, s))
                {
                    var dr = MessageBox.Show("Файл базы данных поврежден. Перезапустить приложения?", "Ошибка файла базы данных",
                                             MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    if (dr == DialogResult.OK)
                    {
                        // The data source is disposed first, so the file is deleted only after the
                        // data source has been shut down.
                        _datasource.Dispose();
                        RemoveDbFile();
                        return AppState.Restart;
                    }
                    return AppState.Exit;
                }
            }
            catch (Exception e)
            {
                // Read failures are only logged, and the method then falls through to Resume.
                _logger.LoggerState(e);
            }
            return AppState.Resume;
        }

        private bool IsValidCollection(IList<Region> r, IList<Wave> w, IList<Subject> s)
        {
            return r.Count == 0 || w.Count == 0 || s.Count == 0;
        }

        public void RemoveDbFile()
        {
            try
            {
                if (File.Exists(DatasourceService.DbFile))
                {
                    File.Delete(DatasourceService.DbFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Произошла ошибка. ", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(ex, true);
            }
        }

        public void FontInit()
        {
            FontService.CheckFont();
        }

        public void SetCulture()
        {
            var dateInfo = new DateTimeFormatInfo { LongDatePattern = "dd.MM.yyyy", ShortDatePattern = "dd.MM.yyyy" };
            // Only the calling thread gets this culture, and both its long and short date patterns
            // become dd.MM.yyyy.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-ru", false) { DateTimeFormat = dateInfo };
        }

        public string Build()
        {
            var lastBuild = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            _logger.Info(string.Format("Last Build - {0}", lastBuild));
            return lastBuild;
        }

        public OsVersionVoice CurrentOperatingSystem()
        {
            // Any version other than 5.1, 6.0 or 6.1, including later Windows releases, maps to
            // None.
            if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1)
            {
                return OsVersionVoice.WinXp;
            }
            if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 0)
            {
                return OsVersionVoice.Vista;
            }
            if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
            {
                return OsVersionVoice.Win7;
            }
            return OsVersionVoice.None;
        }

        public static string VersionDB()
        {
            var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(DataBaseVersion), false);
            var dataBaseVersion = attributes.First() as DataBaseVersion;
            if (dataBaseVersion == null) throw new Exception("Ошибка во время определения версии базы данных");
            // Example: a DataBaseVersion of "3.1.2" becomes "DBver3.12", that is the first part, a
            // dot, then the second and third parts joined; First throws if the assembly carries no
            // such attribute.
            var tmp = dataBaseVersion.Version.Split('.');
            if (tmp == null || tmp.Length == 0 || tmp.Length == 1)
            {
                throw new Exception("Ошибка во время разбора версии базы данных");
            }
            return $"DBver{tmp[0]}.{tmp[1]}{tmp[2]}";
        }

        #region Implementation of IAppEnvironment

        public bool RecordChange { get; set; }

        #endregion
    }
}
