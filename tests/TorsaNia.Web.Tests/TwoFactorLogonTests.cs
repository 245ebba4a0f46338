/*
 * Checks the password logon with a second factor, computing TOTP codes with the OtpNet library.
 * Logon briefly gives the admin user a known authenticator secret, calls the logon helper taken
 * from the clinic's container, and puts the previous secret back in a finally block, so the user
 * is left as it was even if the logon throws.
 */
using System.Text;
using OtpNet;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Logon;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// The password logon with its second factor, through 006's ILogonHelper (StandardLogonHelper with
    /// TwoFactorImpl) as the kernel builds it, for the seeded user with an authenticator secret.
    /// </summary>
    public class TwoFactorLogonTests
    {
        /// <summary>
        /// Both the test and the stored user use the UTF-8 bytes of this string as the TOTP key.
        /// </summary>
        private const string Secret = "test-authenticator-secret";
        private readonly Clinic clinic = new Clinic();

        /// <summary>
        /// The admin is reloaded by id, so the secret is set on the current row and not on a stale
        /// copy.
        /// </summary>
        private PALogonResult Logon(string code)
        {
            DravivelUserBLL admin = clinic.Finder.Load<DravivelUserBLL>(clinic.Admin.DravivelUserId.Value);
            string before = admin.TwofaSecret;
            admin.TwofaSecret = Secret;
            admin.Save();
            try
            {
                return clinic.Get<ILogonHelper>().LogonPassword(new LogonPasswordHelperArgs
                {
                    UserName = "admin",
                    Password = "TorsaNia1",
                    DoTwoFactorAuth = true,
                    TwoFacToken = code,
                });
            }
            finally
            {
                // Restoring in finally keeps the stored secret unchanged for later tests, whatever
                // the logon does.
                admin.TwofaSecret = before;
                admin.Save();
            }
        }

        [Fact]
        public void LogonPassword_WithTheAuthenticatorsCurrentCode_SignsTheUserIn()
        {
            // The code the user's authenticator app shows now.
            string code = new Totp(Encoding.UTF8.GetBytes(Secret)).ComputeTotp();

            PALogonResult result = Logon(code);

            Assert.Equal(LogonResult.NoProblem, result.Result);
            Assert.Equal("admin", result.User.UserName);
        }

        [Fact]
        public void LogonPassword_WithAWrongCode_IsAnInvalidCodeAndSignsNoOneIn()
        {
            // A code computed from other key bytes, which the logon is expected to refuse.
            string code = new Totp(Encoding.UTF8.GetBytes("another-secret")).ComputeTotp();

            PALogonResult result = Logon(code);

            Assert.Equal(LogonResult.InvalidTwoFactorAuthCode, result.Result);
            // A refused code yields no user along with the error result.
            Assert.Null(result.User);
        }
    }
}
