namespace TorsaNia.UI.Server.Code.Options
{
    /// <summary>
    /// Configured authentication scheme option
    /// </summary>
    public enum PAAuthScheme
    {
        /// <summary>
        /// The jwt authentication scheme  provided by the PA api and shared library
        /// </summary>
        Default,

        /// <summary>
        /// The saml 2.0 authentication scheme provided by the saml shared library
        /// </summary>
        SAML2
    }
}
