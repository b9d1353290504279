/*
 * Provides a small logging interface whose loggers append timestamped lines to one per-user file
 * named after this assembly. GetCurrentClassLogger names each logger after its caller's class. All
 * loggers share one static lock, so lines written from different threads of this process do not
 * interleave.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Fennotor.Import.Data.UniV3.Orders.Logging
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public interface ILog
    {
        bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null);
    }

    /// <summary>
    /// LibLog-lignende logging til en fil brukeren kan lese: %LOCALAPPDATA%\Fennotor AS\FennotorSync\Logs\(biblioteket).log
    /// </summary>
    public static class LogProvider
    {
        public static readonly string LogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "Fennotor AS", "FennotorSync", "Logs", typeof(LogProvider).Assembly.GetName().Name + ".log");

        private static readonly object WriteLock = new object();

        public static ILog GetCurrentClassLogger()
        {
            // Stack frame 1 is the method that called GetCurrentClassLogger, so its declaring type
            // supplies the logger's name.
            return new FileLog(new StackFrame(1, false).GetMethod().DeclaringType.FullName);
        }

        private class FileLog : ILog
        {
            private readonly string name;

            public FileLog(string name)
            {
                this.name = name;
            }

            public bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null)
            {
                // With a null message function nothing is written, but the call still returns
                // true.
                if (messageFunc == null)
                    return true;

                // The message function runs only here; an exception, when given, follows on a new
                // line as its ToString text.
                var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{logLevel}] {name}: {messageFunc()}{(exception == null ? "" : Environment.NewLine + exception)}{Environment.NewLine}";
                lock (WriteLock)
                {
                    // The folder is created before every append, so a missing or deleted log
                    // folder does not stop logging.
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                    File.AppendAllText(LogFile, line);
                }
                return true;
            }
        }
    }
}
