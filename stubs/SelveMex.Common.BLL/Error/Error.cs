// Stand-in for the framework's error messages for database constraints.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SelveMex.Common.BLL.Error
{
    public static class ConstraintNameExtractor
    {
        /// <summary>
        /// The constraint a MariaDB error names ("... for key 'UK_X'", "CONSTRAINT `FK_X` ..."), without
        /// its table or schema; null when the message names none.
        /// </summary>
        public static string GetConstraintShortName(string message)
        {
            Match m = Regex.Match(message ?? "", @"for key '(?:[^'.]*\.)?([^'.]+)'|CONSTRAINT `([^`]+)`");
            if (!m.Success)
                return null;
            return m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
        }
    }

    public static class ErrorMgr
    {
        /// <summary>Messages for the named constraints of db/schema.sql.</summary>
        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "UK_DRAVIVEL_USER_NAME", "A user with this user name already exists." },
            { "UK_LOGICAL_LOCK", "The record is already locked." },
            { "UK_PREFERENCE", "The preference already has a value at this level." },
        };

        public static bool IsErrorMsgDefined(string constraintName) =>
            constraintName != null && messages.ContainsKey(constraintName.ToUpperInvariant());

        public static string GetErrorMessage(string constraintName) => messages[constraintName.ToUpperInvariant()];
    }
}
