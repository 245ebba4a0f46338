using System.Configuration;

namespace TorsaNia.Web.Reg
{
    /// <summary>
    /// A missing "2FA" setting counts as true; only the value "false", in any letter case, turns it
    /// off, so any other value leaves two-factor on.
    /// </summary>
    public static class ConfigHelper
    {
        // Whether to use two factor authentication or not.
        // Defaults to yes but if needed (such as to enable testing)
        // still can set to false via web.config
        public static bool Use2FA => (ConfigurationManager.AppSettings["2FA"] ?? "true").ToLower() != "false";

    }
}
