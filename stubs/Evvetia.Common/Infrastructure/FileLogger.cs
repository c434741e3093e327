// Stand-in for the maker's Evvetia.Common library (not served by any registry): an ILogger that
// appends dated lines to one text file.
using System;
using System.Globalization;
using System.IO;

namespace Evvetia.Common.Infrastructure
{
    public class FileLogger : ILogger
    {
        private readonly object _sync = new object();
        private readonly string _logPath;

        public FileLogger(string logPath)
        {
            _logPath = Path.GetFullPath(logPath);
            Directory.CreateDirectory(Path.GetDirectoryName(_logPath));
        }

        public void Info(string message, params object[] args)
        {
            Write("INFO", args.Length == 0 ? message : string.Format(message, args));
        }

        public void Debug(string message, params object[] args)
        {
            Write("DEBUG", args.Length == 0 ? message : string.Format(message, args));
        }

        public void Error(string message, bool detailed = false)
        {
            Write("ERROR", message);
        }

        public void Error(Exception exception, bool detailed)
        {
            Write("ERROR", detailed ? exception.ToString() : exception.Message);
        }

        public void Error(string message, Exception exception)
        {
            Write("ERROR", message + Environment.NewLine + exception);
        }

        public void LoggerState(object sender, string method, bool success, string message)
        {
            Write(success ? "INFO" : "ERROR", $"{sender?.GetType().Name}.{method}: {message}");
        }

        public void LoggerState(Exception exception)
        {
            Error(exception, true);
        }

        public string GetLogPath()
        {
            return _logPath;
        }

        private void Write(string level, string message)
        {
            var line = $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)} {level} {message}{Environment.NewLine}";
            lock (_sync)
            {
                File.AppendAllText(_logPath, line);
            }
        }
    }
}
