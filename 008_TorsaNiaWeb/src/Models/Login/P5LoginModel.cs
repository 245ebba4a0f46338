/*
 * Login model that adds a required Nonce to the inherited user name and password fields.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Models.Login
{
    public class P5LoginModel : LoginModelBase
    {
        [PropertyDescription(Label = "Nonce", Required = true)]
        public string Nonce { get; set; }
    }
}
