using System;

namespace TorsaNia.Common.BLL.Logon
{
    /// <summary>
    /// A helper class used to "handle" all the username/password or SAML2 logic.
    /// </summary>
    public interface ILogonHelper
    {
        /// <summary>
        /// Logon with password
        /// </summary>
        PALogonResult LogonPassword(LogonPasswordHelperArgs args);

        /// <summary>
        /// Logon with SAML - using the nameId
        /// </summary>
        PALogonResult LogonSAML2(string nameId, string matchField, string auditInfo, Action<string, object[]> logError);
    }
}
