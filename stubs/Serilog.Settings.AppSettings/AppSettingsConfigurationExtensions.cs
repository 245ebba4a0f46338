// Serilog.Settings.AppSettings stand-in: hands the "serilog:" appSettings keys (minimum-level, using:, write-to:, enrich:...) to Serilog's key-value settings reader.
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
                .Select(k => new KeyValuePair<string, string>(k.Substring(Prefix.Length), settings[k]));
            return settingConfiguration.KeyValuePairs(pairs);
        }
    }
}
