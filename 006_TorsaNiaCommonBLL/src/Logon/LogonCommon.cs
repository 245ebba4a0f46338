/*
 * Decides whether a user may log on, either by user name, with the password itself left to the
 * caller, or by matching a single sign-on name id to a user column. Both paths load users through
 * the injected entity finder. Both reject users whose TorsaNia flag is not true or whose Active
 * flag is false. On success they write a Logon_Successful audit row through CreateAudit before
 * reporting NoProblem with the user. The password path fills a result object the caller supplies,
 * while the SAML2 path builds and returns a new one.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.AuditTrail;
using TorsaNia.Common.DAL.Logon;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.BLL.Query;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.PAInterop;

namespace TorsaNia.Common.BLL.Logon
{
    public class LogonCommon
    {
        /// <summary>
        /// All collaborators are injected and kept for the object's lifetime; none is checked for
        /// null here, so a missing one fails when it is first used.
        /// </summary>
        public LogonCommon(IEntityFinder finder, ITimeSvc timeSvc, PasswordLifeTimeDaysHelper passwordLifeTimeDaysHelper, IEntityFactory entityFactory, I2FA twoFactorAuthenticator, INonceHelper nonceHelper  )
        {
            this.finder = finder;
            this.timeSvc = timeSvc;
            this.passwordLifeTimeDaysHelper = passwordLifeTimeDaysHelper;
            this.entityFactory = entityFactory;
            this.twoFactorAuthenticator = twoFactorAuthenticator;
            this.nonceHelper = nonceHelper;
        }

        /// <summary>
        /// Checks run in a fixed order: user lookup, nonce, token/2FA, TorsaNia flag, active flag,
        /// password expiry. The first failing check sets res.Result and returns, so res.User is set
        /// only on NoProblem.
        /// </summary>
        public void LogonPassword(PALogonResult res, string connectionString, string userName, string token, string auditInfo, bool check2FA, bool useNonce, string nonce)
        {
            // Matches USER_NAME exactly; if several rows match, the first one returned is used,
            // whereas LogonSAML2 refuses duplicates.
            var users = finder.Search<DravivelUserBLL>("", true, new Predicate("USER_NAME", Operator.Equal_To, userName));
            // An unknown user name gives the same InvalidCreds result that StandardLogonHelper
            // reports for wrong credentials, so a caller cannot tell the two apart.
            if (users.Count == 0)
            {
                res.Result = LogonResult.InvalidCreds;
                return;
            }
           
            DravivelUserBLL u = users[0];


            if (useNonce)
            { 
                // A non-null result from the nonce helper is a failure code and goes straight to
                // the caller; null lets the checks continue.
                var nonceRes = nonceHelper.ValidateNonce(nonce, u.UserName);
                if (nonceRes != null)
                {
                    res.Result = nonceRes.Value;
                    return;
                }
            }

            // With check2FA false, any non-empty token is refused as TwoFactorAuthOn instead of
            // being ignored; a null or empty token passes on.
            if (!check2FA && !string.IsNullOrEmpty(token)) // There's a token, but we're not checking..
            {
                res.Result = LogonResult.TwoFactorAuthOn;
                return;
            }

            if (check2FA)
            { 

                // The PIN is checked against the user's stored TwofaSecret; with TwoFactorImpl an
                // empty secret makes every PIN fail.
                var is2FaValid = twoFactorAuthenticator.ValidateTwoFactorPIN(u.TwofaSecret, token);
                if(!is2FaValid)
                {
                    res.Result = LogonResult.InvalidTwoFactorAuthCode;
                    return;
                }
            }

            // Comparing with true treats both null and false as not TorsaNia.
            if(u.TorsaNia != true)
            {
                res.Result = LogonResult.NotTorsaNia;
                return;
            }

            // Now check if not enabled
            if (u.Active == false)
            {
                // Only an explicit false counts as disabled, and this is reached only after the
                // TorsaNia check has passed.
                res.Result = LogonResult.IsDisabled;
                return;
            }

            // Check if password needs to be changed
            if (u.IsPasswordExpired(timeSvc.Now, passwordLifeTimeDaysHelper.GetDays()))
            {
                // Expiry is judged from the injected clock and the lifetime in days from
                // PasswordLifeTimeDaysHelper, which queries preferences again on each call.
                res.Result = LogonResult.ExpiredPassword;
                return;
            }

            // The audit row is saved before the result is set, so an exception from Save leaves
            // res.Result untouched and no user attached; the row records the user name as typed
            // rather than u.UserName.
            CreateAudit(userName, auditInfo);

            
            res.Result = LogonResult.NoProblem;
            res.User = u;

        }


        /// <summary>
        /// Creates and saves one Logon_Successful audit entry with auditInfo as extra detail; both
        /// logon paths call it only once every check has passed.
        /// </summary>
        public void CreateAudit(string userName, string auditInfo)
        {
            AppAuditBLL audit = entityFactory.Create<AppAuditBLL>();
            audit.CommonFieldsSetter.UserName = userName;
            audit.AppAuditEvent = AppAuditEvent.Logon_Successful;
            audit.AdditionalInfo = auditInfo;
            audit.Save();
        }

        /// <summary>
        /// Single sign-on by matching nameId against a chosen DRAVIVEL_USER column. Unlike the
        /// password path, it applies no nonce, 2FA or password expiry check.
        /// </summary>
        public PALogonResult LogonSAML2(string nameId, string matchField, string auditInfo, Action<string, object[]> logError)
        {
            // matchField is upper-cased for the column lookup, so its case does not matter here; a
            // null matchField throws on ToUpper, which StandardLogonHelper.LogonSAML2 screens out
            // beforehand.
            if (!TableInfoMgr.Tables["DRAVIVEL_USER"].Columns.ContainsKey(matchField.ToUpper()))
            {
                logError("Dravivel_User does not contain a field name {fieldName}", new object[] { matchField });
                return new PALogonResult { Result = LogonResult.NoMatchFieldForIdentityProvider };
            }

            var field = TableInfoMgr.Tables["DRAVIVEL_USER"].Columns[matchField.ToUpper()];
            // Only string and int columns can be matched; any other column type is rejected before
            // any user search runs.
            if (field.DataType != DataType.String && field.DataType != DataType.Int)
            {
                logError("Invalid MatchField: {fieldName}.  Must be string or int.", new object[] { matchField });
                return new PALogonResult { Result = LogonResult.InvalidMatchFieldForIdentityProvider };
            }

            object value = null;
            // For an int column a nameId of "42" becomes 42, while "abc" or a number too large for
            // int fails to parse and leaves value null.
            if (field.DataType == DataType.Int)
            {
                int result;
                if (int.TryParse(nameId, out result))
                {
                    value = result;
                }
            }
            else
            {
                // A string column takes nameId as is; a null nameId leaves value null and fails
                // below just like a bad number.
                value = nameId;
            }

            if (value == null)
            {
                logError("Could not convert {nameId} to {fieldType}.", new object[] { nameId, field.DataType });
                return new PALogonResult { Result = LogonResult.InvalidNameIdForIdentityProvider };
            }

            var users = finder.Search<DravivelUserBLL>("", true, new Predicate(matchField, Operator.Equal_To, value));
            if (users.Count == 0)
            {
                return new PALogonResult { Result = LogonResult.NoUserForNameId };
            }

            // Several users sharing one name id are refused rather than picking one, unlike the
            // password path, which takes the first match.
            if (users.Count > 1)
            {
                logError("More than one user found for {nameId}.", new object[] { nameId });
                return new PALogonResult { Result = LogonResult.MulitpleUsersWithSameNameId };
            }

            DravivelUserBLL u = users[0];

            if (u.TorsaNia != true)
            {
                return new PALogonResult { Result = LogonResult.NotTorsaNia };
            }

            // Now check if not enabled
            if (u.Active == false)
            {
                return new PALogonResult { Result = LogonResult.IsDisabled };
            }

            // The matched user name is put in front of the audit detail because nameId may not be
            // the user name; user abc with info X gives "User: abc   X".
            auditInfo = "User: " + u.UserName + "   " + auditInfo;
            CreateAudit(u.UserName, auditInfo);
            
            return new PALogonResult { Result = LogonResult.NoProblem, User = u };

        }

        private readonly IEntityFinder finder;
        private readonly ITimeSvc timeSvc;
        private readonly PasswordLifeTimeDaysHelper passwordLifeTimeDaysHelper;
        private readonly IEntityFactory entityFactory;
        private readonly I2FA twoFactorAuthenticator;
        private readonly INonceHelper nonceHelper;
    }


}
