/*
 * Reads three optional logging settings from the appSettings section of a configuration file, by
 * default the current AppDomain's own configuration file, and returns them as nullable properties.
 */
using Serilog.Events;
using System;
using System.Configuration;

namespace PeldaTor
{
    /// <summary>
    /// Innstillinger fra programmets egen konfigurasjonsfil (appSettings); null for det som ikke er satt.
    /// </summary>
    public class Config
    {
        public bool? LogFileEnabled { get; private set; }
        public LogEventLevel? LogVerbosity { get; private set; }
        public int? LogRetainFileCount { get; private set; }

        public static Config Load()
        {
            return Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }

        public static Config Load(string configFile)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = configFile };
            var settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
            // A missing key yields null here instead of an exception, which is how an absent
            // setting becomes a null property.
            Func<string, string> value = key => settings[key]?.Value;

            // A present but malformed value is not caught: bool.Parse, int.Parse and the
            // case-insensitive Enum.Parse (so "debug" matches Debug) throw on it.
            return new Config
            {
                LogFileEnabled = value("LogFileEnabled") == null ? (bool?)null : bool.Parse(value("LogFileEnabled")),
                LogVerbosity = value("LogVerbosity") == null ? (LogEventLevel?)null : (LogEventLevel)Enum.Parse(typeof(LogEventLevel), value("LogVerbosity"), true),
                LogRetainFileCount = value("LogRetainFileCount") == null ? (int?)null : int.Parse(value("LogRetainFileCount")),
            };
        }
    }
}
