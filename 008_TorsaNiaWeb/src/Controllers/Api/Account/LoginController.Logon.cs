using System.Web;
using System.Web.Http;
using TorsaNia.Common.BLL.Logon;
using TorsaNia.Web.Models.Login;
using Microsoft.Extensions.Logging;

namespace TorsaNia.Web.Controllers.Api.Account
{
    public partial class LoginController
    {
        /// <summary>
        /// The logon the model asks for: SAML2 matches its NameId on the configured field; the
        /// others (password, P5 with its nonce) check the user name and password.
        /// </summary>
        [NonAction]
        public PALogonResult DoSpecificLogon(ILoginModel model)
        {
            if (model is SAML2LoginModel saml2Model)
            {
                var auditInfo = "IP Address: " + HttpContext.Current?.Request.UserHostAddress + "  Product: " + GetProductName(model);
                return logonHelper.LogonSAML2(saml2Model.NameId, configOptions.SAML2MatchField, auditInfo, (msg, args) => logger.LogError(msg, args));
            }
            return logonHelper.LogonPassword(GetLogonArgs((LoginModelBase)model));
        }
    }
}
