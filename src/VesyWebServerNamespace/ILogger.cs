using System;

namespace VesyWebServerNamespace
{
    /// <summary>
    /// Simple logger interface to allow the removal of ZalraDor.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// The additionalInformation parameter defaults to empty, so callers may pass only the
        /// exception.
        /// </summary>
        void Log(Exception ex, string additionalInformation = "");
        void Log(string str);
    }

    /// <summary>
    /// Enum used to enable debug debug output within moudules.
    /// </summary>
    public enum LoggingMode
    {
        /// <summary>
        /// Values are distinct bits, so several modes can be combined with bitwise OR; None is
        /// zero, so it means no bit is set.
        /// </summary>
        None = 0,           /// No output produced at all (slightly longer code execution time)
        Console = 1,        /// Output written to the current console.
        File = 2,           /// Output written to the system's log file directory.
        Email = 4           /// Output emailed to the system admins.
    }

    public enum LogType
    {
        HttpServer
    }
}
