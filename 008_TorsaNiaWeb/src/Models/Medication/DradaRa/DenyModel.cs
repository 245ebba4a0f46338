/*
 * Carries a denial of a renewal; its validation rejects a request that gives neither a structured
 * denial reason nor a note.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication.DradaRa
{
    [TypeScriptCodeGen]
    public class DenyModel : ModelBase
    {
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            // Either one alone passes; with no reason, a null or empty note fails, though a note
            // of only spaces passes. DradaraRenewalId is not checked here.
            if (DenialReasonVTwo == null && string.IsNullOrEmpty(this.DenialNote))
            {
                ValidationErrors.Add(new BaseValidationError("A Denial Reason or Note is required."));
            }

            return ValidationErrors.Count == 0;
        }
     
        [PropertyDescription(Label = "Dradara Renewal Id")]
        public int ? DradaraRenewalId { get; set; }

        [PropertyDescription(Label = "Reason")]
        public SelveMex.Common.BLL.DradaraDenialReasonVTwo? DenialReasonVTwo { get; set; }

        [PropertyDescription(typeof(SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL), nameof(SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL.DenialNote))]
        
        public string DenialNote { get; set; }
    }
}
