/*
 * Declares the application's settings: the help link, which sign-in methods are on, database
 * credentials, JWT signing key, issuer and lifetime, allowed CORS origins and the Swagger switch.
 */
using System.Web;

namespace TorsaNia.Web.Util.Config
{
    public interface IConfigOptions
    {
        string HelpUrl { get; }

        bool EnablePasswordAuth { get; }

        bool EnableP5Auth { get; }

        bool EnableSAML2Auth { get; }

        string SAML2MatchField { get; }

        /// <summary>
        /// Unlike the other members it has a setter, so callers can change it through this
        /// interface.
        /// </summary>
        bool Use2FA {get;set;}

        string ConnectionString { get; }
        string UserName { get; }
        string Password { get; }
        byte[] JwtKey { get; }
        string Issuer { get; }
        string CorsOrigins { get; }
        int TokenExpirationMinutes { get; }

        string ServerUIClientId { get; }
        string ServerUISecret { get; }
        string ServerUIIPAddress { get; }

        bool EnableSwagger { get; }


    }
}
