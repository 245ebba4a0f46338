/*
 * Bundles patient ids with one alert model and validates them together, exempting the alert from
 * needing its own PatientId. The alert's own checks run first. Its first missing-PatientId error
 * is then dropped, and the rest join this model's errors, so any error left fails the batch.
 */
namespace TorsaNia.Web.Models.Patient
{
    using System.Collections.Generic;
    using System.Linq;

    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Util;
    using SelveMex.Common.Shared.Validation;

    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientAlertBatchModel : ModelBase
    {
        [PropertyDescription(
            Label = "Patient Ids")]
        public List<int> PatientIds { get; set; } = new List<int>();

        [TypeScriptCodeGenReference("PatientAlert", "", false)]
        [PropertyDescription(
            Label = "Alert Model")]
        public PatientAlertModel AlertModel { get; set; } = new PatientAlertModel();

        protected override bool InternalValidate()
        {
            // Its return value is not used; the method's result comes from the error count at the
            // end.
            base.InternalValidate();

            AlertModel.Validate();
            // The as-cast gives null for any other error type, so only a RequiredPropertyError
            // naming PatientId matches, and only the first such error is removed.
            BaseValidationError patientPropError = AlertModel.ValidationErrors.FirstOrDefault(e => (e as RequiredPropertyError)?.PropertyName == "PatientId");
            if (patientPropError != null)
            {
                AlertModel.ValidationErrors.Remove(patientPropError);
            }

            AlertModel.ValidationErrors.ForEach(v => ValidationErrors.Add(v));

            return ValidationErrors.Count == 0;
        }
    }
}
