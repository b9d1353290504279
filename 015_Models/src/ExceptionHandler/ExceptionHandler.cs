using System;
using System.IO;

namespace zatca.ExceptionHandler
{
    /// <summary>
    /// Writes the service's log, zatca.log beside the program: errors and the outcome of each invoice.
    /// </summary>
    public class ExceptionHandler
    {
        private static readonly object writeLock = new object();

        public static string LogFile { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zatca.log");

        public void WriteLog(Exception ex, string source)
        {
            WriteLog("ERROR " + ex, source);
        }

        public void WriteLog(string message, string source)
        {
            lock (writeLock)
            {
                File.AppendAllText(LogFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{source}] {message}{Environment.NewLine}");
            }
        }
    }
}
