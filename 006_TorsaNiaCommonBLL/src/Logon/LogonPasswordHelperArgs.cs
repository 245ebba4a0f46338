/*
 * Carries the inputs of one password logon to StandardLogonHelper.LogonPassword, which passes them
 * on to LogonCommon.LogonPassword.
 */
namespace TorsaNia.Common.BLL.Logon
{
    public class LogonPasswordHelperArgs
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string AuditInfo { get; set; }

        public string TwoFacToken { get; set; }

        public bool DoTwoFactorAuth { get; set; }

        public string Nonce { get; set; }

        public bool UseNonce { get; set; }

    }
}
