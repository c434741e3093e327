// Stand-in for the maker's Evvetia.Common library (not served by any registry): the application log.
using System;

namespace Evvetia.Common.Infrastructure
{
    public interface ILogger
    {
        /// <summary>Writes the message; with arguments it is a format string.</summary>
        void Info(string message, params object[] args);

        void Debug(string message, params object[] args);

        void Error(string message, bool detailed = false);

        /// <summary>Writes the exception: its message, or with <paramref name="detailed"/> the whole exception.</summary>
        void Error(Exception exception, bool detailed);

        void Error(string message, Exception exception);

        /// <summary>Writes the outcome of a step: who, where, whether it succeeded, and what happened.</summary>
        void LoggerState(object sender, string method, bool success, string message);

        void LoggerState(Exception exception);

        /// <summary>Full path of the log file.</summary>
        string GetLogPath();
    }
}
