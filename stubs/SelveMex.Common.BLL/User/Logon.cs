// Stand-in for the framework's sign-in pieces: logon results, password rules and checks, PINs.
using System;
using System.Linq;
using System.Security.Cryptography;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.DAL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;

namespace SelveMex.Common.BLL.User
{
    /// <summary>
    /// The outcome of a sign-in. The logon (006) and the Web API (008) name several outcomes
    /// differently; those names share a value.
    /// </summary>
    public enum LogonResult
    {
        NoProblem,
        InvalidCreds,
        IsDisabled,
        Locked,
        ExpiredPassword,
        NotTorsaNia,
        NotPasswordValid,
        TwoFactorAuthOn,
        InvalidTwoFactorAuthCode,
        MissingNonce,
        InvalidNonce,
        UnexpectedSAML2,
        UnexpectedP5Logon,
        UnexpectedPasswordLogon,
        UnexpectedPINLogon,
        UnexpectedError,
        NoMatchFieldForIdentityProvider,
        InvalidMatchFieldForIdentityProvider,
        InvalidNameIdForIdentityProvider,
        NoUserForNameId,
        MulitpleUsersWithSameNameId,
        Successful = NoProblem,
        InvalidPassword = InvalidCreds,
        Disabled = IsDisabled,
        PasswordExpired = ExpiredPassword,
        PANotEnabled = NotTorsaNia,
        PANoWebAccess = NotPasswordValid,
        UnexpectedToken = TwoFactorAuthOn,
        InvalidToken = InvalidTwoFactorAuthCode,
    }

    public class PasswordValidityChecker
    {
        /// <summary>At least minLength characters, of which minLetters letters and minDigits digits.</summary>
        public bool IsPasswordValid(string password, int minLength, int minLetters, int minDigits)
        {
            return password != null && password.Length >= minLength
                   && password.Count(char.IsLetter) >= minLetters && password.Count(char.IsDigit) >= minDigits;
        }
    }

    /// <summary>
    /// Checks a user's password the way the logon does: each user is a database account whose password
    /// is the user's password followed by DbPasswordSuffix.
    /// </summary>
    public class PasswordHelper
    {
        public const string DbPasswordSuffix = "_65AaC_";

        private readonly string connectionString;

        public PasswordHelper([ConnectionString] string connectionString)
        {
            this.connectionString = connectionString;
        }

        public bool IsPasswordCorrect(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                return false;
            try
            {
                string cs = ConnectionStringBuilder.Build(connectionString, userName, password + DbPasswordSuffix, null);
                new BaseDAL(new DALConfig(cs)).AdHocSelect("select sysdate from dual", "na");
                return true;
            }
            catch (LogonException e) when (e.ErrorType == LogonErrorType.InvalidCredentials)
            {
                return false;
            }
        }
    }

    /// <summary>Salted PBKDF2 hashes for PINs.</summary>
    public static class PinHash
    {
        public static string Hash(string pin)
        {
            using (var kdf = new Rfc2898DeriveBytes(pin, 16, 10000))
                return Convert.ToBase64String(kdf.Salt) + ":" + Convert.ToBase64String(kdf.GetBytes(32));
        }

        public static bool Matches(string pin, string hash)
        {
            string[] parts = (hash ?? "").Split(':');
            if (pin == null || parts.Length != 2)
                return false;
            using (var kdf = new Rfc2898DeriveBytes(pin, Convert.FromBase64String(parts[0]), 10000))
                return Convert.ToBase64String(kdf.GetBytes(32)) == parts[1];
        }
    }

    /// <summary>Confirms that the signed-in user is at the keyboard, by PIN or password.</summary>
    public class UserIdentityConfirmSvc
    {
        private readonly DravivelUserBLL user;
        private readonly PasswordHelper passwordHelper;
        private readonly IPrefMgr prefMgr;

        public UserIdentityConfirmSvc([CurrentUser] DravivelUserBLL user, PasswordHelper passwordHelper, IPrefMgr prefMgr)
        {
            this.user = user;
            this.passwordHelper = passwordHelper;
            this.prefMgr = prefMgr;
        }

        private bool UsesPin(bool passwordOnly) =>
            !passwordOnly && user.IsPinRegistered()
                          && prefMgr.FetchPrefValue(PrefName.DravivelUserPINVerificationEnabled) as bool? == true;

        /// <summary>
        /// The credential is the user's PIN when PIN verification is on and the user has one (and
        /// passwordOnly is false), else the user's password.
        /// </summary>
        public bool ConfirmIdentity(string credential, bool passwordOnly = false)
        {
            return UsesPin(passwordOnly)
                ? PinHash.Matches(credential, user.Pin)
                : passwordHelper.IsPasswordCorrect(user.UserName, credential);
        }

        /// <summary>What ConfirmIdentity takes from this user: "PIN" or "Password".</summary>
        public string GetCredentialLabel(bool passwordOnly = false) => UsesPin(passwordOnly) ? "PIN" : "Password";
    }

    public class UpdatePINArg
    {
        public string NewPin { get; set; }

        public string ConfirmPin { get; set; }

        public string Password { get; set; }
    }

    public class UpdatePINResult : BaseSimple
    {
        public bool Success => ValidationErrors.Count == 0;
    }

    public class UserPINSvc
    {
        private readonly PasswordHelper passwordHelper;

        public UserPINSvc(PasswordHelper passwordHelper)
        {
            this.passwordHelper = passwordHelper;
        }

        /// <summary>
        /// Sets the user's PIN when the password is the user's and the new PIN, letters and digits at
        /// least minPinLength long, is confirmed.
        /// </summary>
        public UpdatePINResult UpdatePIN(DravivelUserBLL user, UpdatePINArg arg, int minPinLength)
        {
            var result = new UpdatePINResult();
            if (!passwordHelper.IsPasswordCorrect(user.UserName, arg.Password))
                result.ValidationErrors.Add(new PropertyValidationError("The password is not correct.", nameof(arg.Password)));
            if (string.IsNullOrEmpty(arg.NewPin) || arg.NewPin.Length < minPinLength)
                result.ValidationErrors.Add(new PropertyValidationError(
                    $"The PIN must be at least {minPinLength} characters.", nameof(arg.NewPin)));
            else if (arg.NewPin != arg.ConfirmPin)
                result.ValidationErrors.Add(new PropertyValidationError("The PIN and its confirmation do not match.", nameof(arg.ConfirmPin)));
            if (!result.Success)
                return result;
            user.Pin = PinHash.Hash(arg.NewPin);
            user.Save();
            return result;
        }
    }
}
