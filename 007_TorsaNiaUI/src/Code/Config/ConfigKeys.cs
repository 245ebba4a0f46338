namespace TorsaNia.UI.Code.Config
{
    /// <summary>
    /// Holds configuration key names only; API_URI is the key looked up, not the address itself.
    /// </summary>
    public static class ConfigKeys
    {
        /// <summary>
        /// Api Uri used by client
        /// </summary>
        public static string API_URI = "api_uri";
    }
}
