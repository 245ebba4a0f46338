namespace TorsaNia.Common.BLL.Logon
{    
    /// <summary>
    /// An interface to allow us to strategically swap out the 2 factor code.
    /// </summary>
    public interface I2FA
    {
        /// <summary>
        /// Returns a plain yes or no for the client code checked against the account secret.
        /// </summary>
        bool ValidateTwoFactorPIN(string accountSecret, string twoFactorCodeFromClient);
    }
}
