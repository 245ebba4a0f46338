/*
 * Pages through one patient's allergies, keyed on the allergy id column and ordered by description
 * by default. PatientId is required, while the Active filter is optional.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Allergy
{
    [TypeScriptCodeGen]
    public class PatientAllergySearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(typeof(PatientAllergyBLL), nameof(PatientAllergyBLL.PatientId), Required = true)]
        public int? PatientId { get; set; }

        [PropertyDescription(typeof(PatientAllergyBLL), nameof(PatientAllergyBLL.Active), Required = false)]
        public bool? Active { get; set; }

        public override string UniqueField => "PATIENT_ALLERGY_ID";

        protected override SortFields DefaultSortOrder 
            => new SortFields(new StringSortField("DESCRIPTION"));
    }
}
