/*
 * Carries the paged search for one patient's images: PatientId is declared required against
 * PatientImageBLL, rows are keyed on PATIENT_IMAGE_ID, and the default order sorts on that same
 * column.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class PatientImageSearchArgsModel : PagedSearchArgsBase
    {
        [PropertyDescription(typeof(PatientImageBLL), nameof(PatientId), Required = true)]
        public int? PatientId { get; set; }

        public override string UniqueField => "PATIENT_IMAGE_ID";
        protected override SortFields DefaultSortOrder => new SortFields(
            new SortField("PATIENT_IMAGE_ID"));
    }
}
