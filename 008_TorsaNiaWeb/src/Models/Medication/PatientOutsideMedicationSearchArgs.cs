/*
 * Paged search arguments for a patient's outside medications, keyed and sorted by the same id
 * column name.
 */
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
    [TypeScriptCodeGen]
    public class PatientOutsideMedicationSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField
        {
            get
            {
                return "PATIENT_OUTSIDE_MEDICATION_ID";
            }
        }

        protected override SortFields DefaultSortOrder
        {
            get
            {
                // A new SortFields is built on each read, ordering by that column descending so
                // that the highest ids come first.
                return new SortFields(new SortField("PATIENT_OUTSIDE_MEDICATION_ID") { SortDirection = SortDirection.Descending });
            }
        }

        [PropertyDescription(typeof(PatientOutsideMedicationBLL), nameof(PatientOutsideMedicationBLL.PatientId), Required = true)]
        public int? PatientId { get; set; }
    }
}
