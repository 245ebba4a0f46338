/*
 * Runs the password logon against the test database, using a helper wired by hand from its
 * collaborators. With the right password, the seeded user must be signed in and exactly one
 * matching audit entry written. With a wrong password, the result must be invalid credentials and
 * no user.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.PAInterop;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Logon;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The password logon of 006 against the seeded user (admin / TorsaNia1).</summary>
    public class LogonTests
    {
        /// <summary>
        /// A second-factor check that turns down every PIN; these tests only reach the password
        /// step.
        /// </summary>
        private class NoSecondFactor : I2FA
        {
            public bool ValidateTwoFactorPIN(string accountSecret, string twoFactorCodeFromClient) => false;
        }

        /// <summary>
        /// This finder is passed to the logon parts and is also used to search the audit rows
        /// afterwards.
        /// </summary>
        private readonly IEntityFinder finder = new EntityFinder(TestDb.ConnectionString);

        /// <summary>
        /// Builds a fresh helper on each call, with one time service shared by the logon code and
        /// the nonce helper.
        /// </summary>
        private StandardLogonHelper Logon()
        {
            var time = new TimeSvc();
            var common = new LogonCommon(finder, time,
                new PasswordLifeTimeDaysHelper(() => new PrefDefMgr(TestDb.ConnectionString), finder),
                new EntityFactory(TestDb.ConnectionString), new NoSecondFactor(), new NonceHelper(finder, time));
            return new StandardLogonHelper(TestDb.ConnectionString, common, new PasswordValidityChecker());
        }

        [Fact]
        public void LogonPassword_WithTheRightPassword_SignsTheUserInAndAuditsIt()
        {
            // The Guid makes the audit text unique, so Assert.Single below finds only this logon's
            // entry, whatever earlier runs left behind.
            string info = "logon test " + Guid.NewGuid();

            PALogonResult result = Logon().LogonPassword(new LogonPasswordHelperArgs { UserName = "admin", Password = "TorsaNia1", AuditInfo = info });

            Assert.Equal(LogonResult.NoProblem, result.Result);
            Assert.Equal("admin", result.User.UserName);
            AppAuditBLL audit = Assert.Single(finder.Search<AppAuditBLL>("", new Predicate("ADDITIONAL_INFO", Operator.Equal, info)));
            Assert.Equal(AppAuditEvent.Logon_Successful, audit.AppAuditEvent);
            Assert.Equal("admin", audit.CreateUser);
        }

        [Fact]
        public void LogonPassword_WithAWrongPassword_IsInvalidCredentials()
        {
            PALogonResult result = Logon().LogonPassword(new LogonPasswordHelperArgs { UserName = "admin", Password = "Wrong123" });

            Assert.Equal(LogonResult.InvalidCreds, result.Result);
            Assert.Null(result.User);
        }
    }
}
