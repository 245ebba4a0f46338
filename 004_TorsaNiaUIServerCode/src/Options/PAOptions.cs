namespace TorsaNia.UI.Server.Code.Options
{
    /// <summary>
    /// The "PAOptions" section of appsettings.json.
    /// </summary>
    public class PAOptions
    {
        /// <summary>
        /// The Web API's address up to and including "api/": ApiClientHelper appends "login" and
        /// "token/refresh" to it.
        /// </summary>
        public string TorsaNiaWebUrl { get; set; }

        /// <summary>
        /// The Web API's own certificate file, trusted besides those the system trusts; relative
        /// paths start at the content root.
        /// </summary>
        public string TorsaNiaWebCertificate { get; set; }

        /// <summary>
        /// Must match the Web API's ServerUIClientId and ServerUISecret.
        /// </summary>
        public string ServerUIClientId { get; set; }

        public string ServerUISecret { get; set; }

        public PAAuthScheme AuthScheme { get; set; }

        /// <summary>
        /// Must match the Web API's Use2FA: when on, the login form asks for the token.
        /// </summary>
        public bool Use2FA { get; set; }
    }
}
