/*
 * Validates a time-based PIN with the Google.Authenticator library, returning false without
 * calling it when the account has no stored secret.
 */
using Google.Authenticator;

namespace TorsaNia.Common.BLL.Logon
{
    public class TwoFactorImpl : I2FA
    {
        public bool ValidateTwoFactorPIN(string accountSecret, string twoFactorCodeFromClient)
        {
            if (string.IsNullOrEmpty(accountSecret))
            {
                return false;
            }

            TwoFactorAuthenticator tfa = new TwoFactorAuthenticator();
            return tfa.ValidateTwoFactorPIN(accountSecret, twoFactorCodeFromClient);
        }
    }
}
