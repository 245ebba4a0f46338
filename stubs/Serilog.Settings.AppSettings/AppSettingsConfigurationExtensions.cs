// Serilog.Settings.AppSettings stand-in: hands the "serilog:" appSettings keys (minimum-level, using:, write-to:, enrich:...) to Serilog's key-value settings reader; %BASEDIR% in a value is the application's folder.
using System;
using System.Configuration;
using System.Linq;
using System.Collections.Generic;
using Serilog.Configuration;

namespace Serilog
{
    public static class AppSettingsConfigurationExtensions
    {
        private const string Prefix = "serilog:";

        public static LoggerConfiguration AppSettings(this LoggerSettingsConfiguration settingConfiguration)
        {
            var settings = ConfigurationManager.AppSettings;
            var pairs = settings.AllKeys
                .Where(k => k.StartsWith(Prefix))
                .Select(k => new KeyValuePair<string, string>(k.Substring(Prefix.Length), settings[k].Replace("%BASEDIR%", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'))));
            return settingConfiguration.KeyValuePairs(pairs);
        }
    }
}
