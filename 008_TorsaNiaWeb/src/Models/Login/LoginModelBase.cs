/*
 * Shared login model with a required user name and password plus client credentials; the user name
 * doubles as the identifier the ILoginModel contract exposes.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Models.Login
{
    public class LoginModelBase : BaseSimple, ILoginModel
    {
        [PropertyDescription(Label = "User Name", Required = true)]
        public string UserName { set; get; }

        [PropertyDescription(Label = "Password", Required = true)]
        public string Password { set; get; }

        #region ILoginModel
        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public string UserIdentifier => UserName;
        #endregion
    }
}
