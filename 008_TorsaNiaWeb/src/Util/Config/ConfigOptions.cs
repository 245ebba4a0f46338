/*
 * Exposes application settings from the config file's appSettings section. Each expression-bodied
 * property reads the setting again on every access, while Use2FA is copied from ConfigHelper once
 * at construction and can be overwritten later.
 */
using System;
using System.Configuration;
using TorsaNia.Web.Reg;

namespace TorsaNia.Web.Util.Config
{
	public class ConfigOptions : IConfigOptions
	{
		public ConfigOptions()
		{
			Use2FA = ConfigHelper.Use2FA;
		}

		public string HelpUrl => ConfigurationManager.AppSettings["HelpUrl"];

		public string ConnectionString => ConfigurationManager.AppSettings["ConnectionString"];

		public string UserName => ConfigurationManager.AppSettings["UserName"];

		public string Password => ConfigurationManager.AppSettings["Password"];

		/// <summary>
		/// Throws ArgumentNullException when the setting is missing and FormatException when it
		/// isn't valid Base64. Every access decodes and returns a new array.
		/// </summary>
		public byte[] JwtKey => Convert.FromBase64String(ConfigurationManager.AppSettings["JwtKey"]);

		public string Issuer => ConfigurationManager.AppSettings["Issuer"];

		public string CorsOrigins => ConfigurationManager.AppSettings["CorsOrigins"];

		public int TokenExpirationMinutes
		{
			get
			{
				// A missing or non-numeric setting falls back to 10 minutes. A parsed value is
				// returned as is, including zero or a negative number.
				if (!int.TryParse(ConfigurationManager.AppSettings["TokenExpirationMinutes"], out int exp))
					return 10;
				return exp;
			}
		}

		public bool Use2FA { get; set; }

		/// <summary>
		/// These flags are true only when the setting parses as "true" in any case. Missing or
		/// unparsable values give false.
		/// </summary>
		public bool EnablePasswordAuth => bool.TryParse(ConfigurationManager.AppSettings["EnablePasswordAuth"], out bool ret) && ret;

		public bool EnableP5Auth => bool.TryParse(ConfigurationManager.AppSettings["EnableP5Auth"], out bool ret) && ret;

		public bool EnableSAML2Auth => bool.TryParse(ConfigurationManager.AppSettings["EnableSAML2Auth"], out bool ret) && ret;

		public string SAML2MatchField => ConfigurationManager.AppSettings["SAML2MatchField"];

		public string ServerUIClientId => ConfigurationManager.AppSettings["ServerUIClientId"];

		public string ServerUISecret => ConfigurationManager.AppSettings["ServerUISecret"];

		public string ServerUIIPAddress => ConfigurationManager.AppSettings["ServerUIIPAddress"];

		public bool EnableSwagger => bool.TryParse(ConfigurationManager.AppSettings["EnableSwagger"], out bool ret) && ret;
	}
}
