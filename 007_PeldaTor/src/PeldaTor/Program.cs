/*
 * Parses the command line and merges it with loaded config to pick a run mode and logging
 * settings. Install and uninstall register or remove the Windows service through a
 * TransactedInstaller and exit at once. Otherwise the code turns on TLS 1.0 to 1.3 and sets up
 * Serilog logging before running PeldaTor. It runs under the service control manager when
 * non-interactive, or as a single interactive instance guarded by a named mutex.
 */
using Mono.Options;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System;
using System.Collections;
using System.Configuration.Install;
using System.Dynamic;
using System.IO;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;

namespace PeldaTor
{
    static class Program
    {
        /// <summary>
        /// The ThreadId property comes from the WithThreadId enricher set up in InitializeLogging.
        /// </summary>
        const string LogOutputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss} [{Level:u3}] [{ThreadId}] {Message:lj}{NewLine}{Exception}";

        enum RunMode
        {
            Normal,
            Install,
            Uninstall
        }

        /// <summary>
        /// Returns 101 when another interactive instance already holds the mutex, and 0 on every
        /// other path shown.
        /// </summary>
        static int Main()
        {
            var runmode = RunMode.Normal;
            bool useSystemEndpoint = false;
            // These are nullable so that a missing flag can fall back to the config value and then
            // to a default.
            bool? logFileEnabled = null;
            LogEventLevel? logEventLevel = null;

            var arguments = new OptionSet {
                { "install", x => runmode = RunMode.Install },
                { "uninstall", x => runmode = RunMode.Uninstall },
                { "system", x => useSystemEndpoint = true },
                { "enable-log-file", x => logFileEnabled = true },
                { "log-verbosity=", "Specify log verbosity (verbose, debug, information, warning, error, fatal)", x => logEventLevel = (LogEventLevel)Enum.Parse(typeof(LogEventLevel), x, true) }
            };
            // Arguments that match no option are ignored, since the return value of Parse is
            // discarded.
            arguments.Parse(Environment.GetCommandLineArgs());

            var config = Config.Load();

            // The command line wins over config, and config wins over the default. For example,
            // with no flag and LogFileEnabled null in config, file logging ends up true.
            logFileEnabled = logFileEnabled ?? config.LogFileEnabled ?? true;
            logEventLevel = logEventLevel ?? config.LogVerbosity ?? LogEventLevel.Information;
            // By default seven rolled daily log files are kept.
            var logRetainFileCount = config.LogRetainFileCount ?? 7;

            switch (runmode)
            {
                case RunMode.Install:
                    using (TransactedInstaller ti = new TransactedInstaller())
                    {
                        ti.Installers.Add(new PeldaTorInstaller());
                        // The /assemblypath entry tells the service installer which executable to
                        // register.
                        ti.Context = new InstallContext(null, new string[] { "/assemblypath=" + System.Reflection.Assembly.GetEntryAssembly().Location });
                        ti.Install(new Hashtable());
                    }
                    break;

                case RunMode.Uninstall:
                    using (TransactedInstaller ti = new TransactedInstaller())
                    {
                        ti.Installers.Add(new PeldaTorInstaller());
                        ti.Context = new InstallContext(null, new string[] { "/assemblypath=" + System.Reflection.Assembly.GetEntryAssembly().Location });
                        // Uninstall is passed null saved state, unlike Install, which gets a fresh
                        // Hashtable.
                        ti.Uninstall(null);
                    }
                    break;
            }

            // Install and uninstall finish here without starting the service.
            if (runmode != RunMode.Normal)
                return 0;

            // Enable support for these by default:
            // SecurityProtocolType.Tls12 = 3072
            // SecurityProtocolType.Tls13 = 12288
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                 | SecurityProtocolType.Tls11
                 | SecurityProtocolType.Tls12
                 | SecurityProtocolType.Tls13;

            // A non-interactive process is taken to be started by the service control manager, so
            // the system endpoint is forced on whatever --system said.
            if (!Environment.UserInteractive)
            {
                Program.InitializeLogging(logFileEnabled.Value, logEventLevel.Value, logRetainFileCount, runningAsService: true);
                // ServiceBase.Run blocks until the service stops, so the exit message is logged
                // after shutdown.
                ServiceBase.Run(new PeldaTor() { UseSystemEndpoint = true });
                Log.Information("Exited gracefully.");
                return 0;
            }

            using (var mutex = new Mutex(true, "PeldaTor"))
            {
                // If this process created the mutex it already owns it and the wait succeeds. If
                // another process owns it, the zero-timeout wait fails at once.
                if (!mutex.WaitOne(0))
                {
                    return 101;
                }

                Program.InitializeLogging(logFileEnabled.Value, logEventLevel.Value, logRetainFileCount, runningAsService: false);

                var service = new PeldaTor() { UseSystemEndpoint = useSystemEndpoint };

                try
                {
                    service.Run();
                    Log.Information("Exited gracefully.");
                }
                catch (Exception e)
                {
                    // An exception is logged as fatal, but the process still exits with 0.
                    Log.Fatal(e, "A fatal error occurred!");
                }

                return 0;
            }
        }

        private static void InitializeLogging(bool logFileEnabled, LogEventLevel logEventLevel, int logRetainFileCount, bool runningAsService)
        {
            // Service runs log under the machine-wide application data folder, and interactive
            // runs under the current user's local application data.
            var logFolderPath = runningAsService
                ? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create)
                : Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            logFolderPath = Path.Combine(logFolderPath, "Fennotor AS", "FennotorSync", "Logs");

            // CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(logFolderPath);

            var loggerConfiguration = new LoggerConfiguration()
                .Enrich.WithThreadId()
                .MinimumLevel.Is(logEventLevel);

            // With file logging off, no sink is configured, so log events are dropped.
            if (logFileEnabled)
            {
                loggerConfiguration = loggerConfiguration.WriteTo.File(
                    Path.Combine(logFolderPath, "log.txt"),
                    restrictedToMinimumLevel: logEventLevel,
                    outputTemplate: LogOutputTemplate,
                    rollingInterval: RollingInterval.Day,
                    retainedFileCountLimit: logRetainFileCount);
            }
            // This replaces the global static logger used by all Log calls.
            Log.Logger = loggerConfiguration.CreateLogger();
            Log.Information("Logging initialized. Log verbosity is {LogVerbosity}.", logEventLevel.ToString());
        }
    }
}
