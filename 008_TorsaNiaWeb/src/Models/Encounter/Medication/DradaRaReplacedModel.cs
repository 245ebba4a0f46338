/*
 * Declares the replacement arguments for a DradaRa renewal through IDradaRaReplacedArgs and adds a
 * rule that at least one medication identifier is supplied.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Medication.DradaRa;
using EvmeTra.WebAPI.Common;
// ReSharper disable InconsistentNaming
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Encounter.Medication
{
    /// <summary>
    /// Arguments for replacing a DradaRa renewal with a different medication.
    /// </summary>
    [TypeScriptCodeGen]
    public class DradaRaReplacedModel : ModelBase, IDradaRaReplacedArgs
    {
        [PropertyDescription(Label = "DradaRa Renewal Id", Required = true)]
        public int? DradaRaRenewalId { get; set; }

        [PropertyDescription(Label = "Medication Favorite Id")]
        public int? MedicationFavoriteId { get; set; }

        [PropertyDescription(Label = "Medication Id")]
        public int? Medid { get; set; }

        /// <summary>
        /// Runs the base checks first and ignores their return value, relying on the shared
        /// ValidationErrors list instead. For example, MedicationFavoriteId 12 with Medid null
        /// passes, while both null adds one error.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            if (MedicationFavoriteId == null && Medid == null)
            {
                ValidationErrors.Add(new BaseValidationError("Either Medication Favorite Id or Medication Id must be provided."));
            }

            return ValidationErrors.Count == 0;
        }
    }
}
