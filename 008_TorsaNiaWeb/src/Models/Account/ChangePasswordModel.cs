/*
 * Takes the current password and a new one entered twice, and fails validation when the two new
 * entries differ.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Account
{
    [TypeScriptCodeGen]
    public class ChangePasswordModel : BaseSimple
    {
        [PropertyDescription(Label = "Current Password", Required = true, MaxLength = 30)]
        public string CurrentPassword { get; set; }

        [PropertyDescription(Label = "New Password", Required = true, MaxLength = 30)]
        public string NewPassword { get; set; }

        [PropertyDescription(Label = "Confirm Password", Required = true, MaxLength = 30)]
        public string NewPasswordConfirm { get; set; }

        protected override bool InternalValidate()
        {
            // The base result is ignored here, but the final answer comes from
            // ValidationErrors.Count, so any errors the base adds there still fail validation.
            base.InternalValidate();
            // String != is ordinal and case-sensitive, so "Abc" against "abc" adds the error,
            // while two nulls count as equal.
            if(NewPassword != NewPasswordConfirm)
            {
                ValidationErrors.Add(new BaseValidationError("New password and confirmation do not match."));
            }
            return ValidationErrors.Count == 0;
        }
    }
}
