/*
 * Out-of-office settings with validation: an enabled notice must have text, and a start date
 * paired with an end date must come first.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class OutOfOfficeModel : ModelBase
    {
        [PropertyDescription(Label = "Message", MaxLength = -1)]
        public string Message { get; set; }
        [PropertyDescription(Label = "Enabled")]
        public bool Enabled { get; set; }
        [PropertyDescription(Label = "Start Date")]
        public DateTime? StartDate { get; set; }
        [PropertyDescription(Label = "End Date")]
        public DateTime? EndDate { get; set; }

        protected override bool InternalValidate()
        {
            base.InternalValidate();

            if (Enabled)
            {
                // Trimming makes whitespace-only text count as empty; a null Message also fails.
                if (string.IsNullOrEmpty(Message?.Trim()))
                {
                    ValidationErrors.Add(new BaseValidationError($"You must specify a message when enabling out of office message."));
                }
            }

            if (StartDate != null && EndDate != null)
            {
                // Equal start and end dates fail too. If either date is null, no order check is
                // made.
                if (StartDate.Value >= EndDate.Value)
                {
                    ValidationErrors.Add(new BaseValidationError($"Start Date must be less than the End Date."));
                }
            }

            // Base errors count as well, since the base return value is ignored and this reads the
            // shared error list.
            return ValidationErrors.Count == 0;
        }
    }
}
