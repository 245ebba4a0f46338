/*
 * Search filter for patient eligibility records sent by the client. ToArgs converts it into the
 * business layer's PatientEligibilitySearchArgs.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class PatientEligibilitySearchArgsModel
    {
        [PropertyDescription(Label = "Patient Eligibility Id")]
        public int? PatientEligibilityId { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Eligibility Id")]
        public int? EligibilityId { get; set; }

        /// <summary>
        /// Both flags are nullable, so null means the client sent neither true nor false.
        /// </summary>
        [PropertyDescription(Label = "Active Only")]
        public bool? ActiveOnly { get; set; }

        [PropertyDescription(Label = "Active")]
        public bool? Active { get; set; }


        /// <summary>
        /// Builds a new args object on each call and copies PatientEligibilityId, ActiveOnly,
        /// EligibilityId and PatientId; null values pass through unchanged.
        /// </summary>
        public PatientEligibilitySearchArgs ToArgs()
        {
            return new PatientEligibilitySearchArgs()
            {
                PatientEligibilityId = this.PatientEligibilityId,
                ActiveOnly = this.ActiveOnly,
                EligibilityId = this.EligibilityId,
                PatientId = this.PatientId
            };
        }
    }
}
