/*
 * Search arguments for user groups that filter either by user ids or by name, with validation
 * rejecting both at once.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.User
{
    [TypeScriptCodeGen]
    public class UserGroupSearchArgs : SearchArgsBase
    {
        public UserGroupSearchArgs()
        {
            UserIds = new List<int>();
        }

        /// <summary>
        /// The base call's return value is not used; its errors land in ValidationErrors, which
        /// decides the result. For example, UserIds [4] with Name "Ops" adds one error and returns
        /// false, and an empty Name counts as absent.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();
            if (UserIds.Count > 0 && !string.IsNullOrEmpty(Name))
            {
                ValidationErrors.Add(new BaseValidationError("User Ids and Name arguments are mutually exclusive."));
            }

            return ValidationErrors.Count == 0;
        }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }

        [PropertyDescription(Label = "User Ids")]
        public List<int> UserIds { get; set; }
    }
}
