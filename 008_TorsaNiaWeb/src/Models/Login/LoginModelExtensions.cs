/*
 * Accepts a login only when its client id and secret both equal the configured server UI values,
 * compared case-sensitively.
 */
using TorsaNia.Web.Util.Config;

namespace TorsaNia.Web.Models.Login
{
    public static class LoginModelExtensions
    {
        public static bool VerifyClientIdAndSecret(this ILoginModel value, IConfigOptions configOptions)
        {
            return value.ClientId == configOptions.ServerUIClientId && value.ClientSecret == configOptions.ServerUISecret;
        }
    }
}
