/*
 * Paged search over one patient's addresses; PatientId is required, and results default to
 * ordering by PATIENT_ADDRESS_ID, which is also the unique field.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen]
    public class PatientAddressSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(typeof(PatientAddressBLL), nameof(PatientId), Required = true)]
        public int? PatientId { get; set; }

        public override string UniqueField => "PATIENT_ADDRESS_ID";
        protected override SortFields DefaultSortOrder => new SortFields(
            new SortField("PATIENT_ADDRESS_ID"));
    }
}
