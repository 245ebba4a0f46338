/*
 * Implements password and SAML2 logon for the ILogonHelper contract. A password logon first opens
 * a database connection under the user's own credentials, built from the configured connection
 * string. It then applies a password rule check and finally hands the attempt to LogonCommon for
 * the account checks and auditing. Connection failures are turned into LogonResult codes, and any
 * other exception is rethrown. SAML2 logon is delegated to LogonCommon once an empty match field
 * has been screened out.
 */
using System;
using System.Linq;
using SelveMex.Common.BLL.Query;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.DAL.Logon;

namespace TorsaNia.Common.BLL.Logon
{
    public class StandardLogonHelper : ILogonHelper
    {
        public StandardLogonHelper([ConnectionString]string connectionString, LogonCommon logonCommon, PasswordValidityChecker validityChecker)
        {
            this.connectionString = connectionString;
            this.logonCommon = logonCommon;
            this.validityChecker = validityChecker;
        }

        public PALogonResult LogonPassword(LogonPasswordHelperArgs args)
        {
            var result = new PALogonResult();
            string password = args.Password;            
            // The connection attempt uses the password with a fixed suffix appended, while the
            // rule check below uses the password as entered.
            string tempPw = args.Password + "_65AaC_";

            try
            {
                // Because the connection is tried first, wrong credentials end as InvalidCreds
                // before the password rules are looked at.
                TryConnect(args.UserName, tempPw);
                
                // A password that opened the connection but fails these rules ends with
                // NotPasswordValid, and no account checks or audit row follow.
                if (!validityChecker.IsPasswordValid(password, 5, 2, 1))
                {
                    result.Result = LogonResult.NotPasswordValid;
                    return result;
                }

                logonCommon.LogonPassword(result, connectionString, args.UserName, args.TwoFacToken, args.AuditInfo, args.DoTwoFactorAuth, args.UseNonce, args.Nonce);
                return result;
            }
            catch (LogonException ex)
            {
                // Only InvalidCredentials maps to InvalidCreds; every other LogonException error
                // type becomes UnexpectedError.
                switch (ex.ErrorType)
                {
                    case LogonErrorType.InvalidCredentials:
                        result.Result = LogonResult.InvalidCreds;
                        break;
                    default:
                        result.Result = LogonResult.UnexpectedError;
                        break;
                }

                return result;
            }
            catch (Exception e)
            {
                // Other exceptions whose message contains "1017" are also treated as invalid
                // credentials; anything else propagates to the caller.
                if (e.Message.Contains("1017"))
                {
                    result.Result = LogonResult.InvalidCreds;
                    return result;
                }
                else
                {
                    throw;
                }
            }
        }

        public PALogonResult LogonSAML2(string nameId, string matchField, string auditInfo, Action<string, object[]> logError)
        {
            // A null or empty match field is refused here, since LogonCommon.LogonSAML2 would
            // throw on a null one.
            if (string.IsNullOrEmpty(matchField))
                return new PALogonResult { Result = LogonResult.NoMatchFieldForIdentityProvider };

            return logonCommon.LogonSAML2(nameId, matchField, auditInfo, logError);
        }


        /// <summary>
        /// Builds a connection string for the given user and password from the configured one and
        /// lets the data layer try it; nothing is returned, so any failure reaches the caller as an
        /// exception.
        /// </summary>
        public void TryConnect(string userName, string password)
        {
            string newConnectionString = ConnectionStringBuilder.Build(connectionString, userName, password, null);
            LogonHelperDAL.TryConnect(newConnectionString);
        }


        private readonly string connectionString;
        private readonly PasswordValidityChecker validityChecker;
       
        private readonly LogonCommon logonCommon;

    }
}
