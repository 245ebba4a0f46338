/*
 * Login model adding a token that validation demands only when TokenRequired is true.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Models.Login
{
    public class LoginModel : LoginModelBase
    {
        #region Overrides
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            // when TokenRequired is set the Token must be supplied
            if (TokenRequired && string.IsNullOrEmpty(Token))
            {
                this.ValidationErrors.Add(new PropertyValidationError("Token is required", nameof(Token)));
            }

            // The result comes from the shared error list, not the base call's return, so any
            // error already listed also makes it false.
            return this.ValidationErrors.Count == 0;
        }
        #endregion

        [PropertyDescription(Label = "Token")]
        public string Token { set; get; }

        public bool TokenRequired { set; get; }

    }
}
