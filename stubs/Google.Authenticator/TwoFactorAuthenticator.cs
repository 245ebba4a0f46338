// Google.Authenticator stand-in: checks a six-digit time-based code (30-second steps, SHA-1) through Otp.NET.
using System.Text;
using OtpNet;

namespace Google.Authenticator
{
    public class TwoFactorAuthenticator
    {
        /// <summary>Codes from five minutes before to five minutes after now pass, for clocks that drift.</summary>
        private static readonly VerificationWindow ClockDrift = new VerificationWindow(10, 10);

        /// <summary>The account's secret is the key as text: its UTF-8 bytes are the TOTP key.</summary>
        public bool ValidateTwoFactorPIN(string accountSecretKey, string twoFactorCodeFromClient)
        {
            var totp = new Totp(Encoding.UTF8.GetBytes(accountSecretKey));
            return totp.VerifyTotp((twoFactorCodeFromClient ?? "").Trim(), out _, ClockDrift);
        }
    }
}
