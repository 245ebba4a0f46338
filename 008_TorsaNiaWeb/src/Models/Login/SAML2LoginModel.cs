/*
 * Login model holding a required NameId and client credentials but no user name or password; the
 * NameId doubles as the user identifier.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Models.Login
{
    public class SAML2LoginModel : BaseSimple, ILoginModel
    {
        [PropertyDescription(Label = "NameId", Required = true)]
        public string NameId { get; set; }
        #region ILoginModel
        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public string UserIdentifier => NameId;
        #endregion
    }
}
