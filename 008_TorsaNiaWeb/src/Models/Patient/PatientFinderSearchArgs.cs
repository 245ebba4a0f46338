/*
 * Paged search arguments for finding patients by last name, first name and institution id, keyed
 * on PATIENT_ID and sorted by default on last name, then first name.
 */
namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.Shared;

    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientFinderSearchArgs : PagedSearchArgsBase
    {
        /// <summary>
        /// The attribute names PatientBLL's LastName member and also sets Required = false and a
        /// Hint; the other two name their members with no extra settings.
        /// </summary>
        [PropertyDescription(typeof(PatientBLL),"LastName", Required = false, Hint ="Patient's Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(typeof(PatientBLL),"FirstName")]
        public string FirstName { get; set; }

        [PropertyDescription(typeof(PatientBLL), "Institutionid")]
        public string InstitutionId { get; set; }

        public override string UniqueField
        {
            get { return "PATIENT_ID"; }
        }

        protected override SortFields DefaultSortOrder
        {
            get
            {
                return new SortFields
                {
                    Fields =
                    {
                        new StringSortField("LAST_NAME"),
                        new StringSortField("FIRST_NAME"),
                    }
                };
            }
        }
    }
}
