/*
 * Paged patient search filtered by last name, first name and institution id, with PATIENT_ID as
 * the unique field.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient
{
	[TypeScriptCodeGen]
	public class PatientSearchArgs : PagedSearchArgsBase
	{
		public override string UniqueField => "PATIENT_ID";
		/// <summary>
		/// Default order is last name then first name, so patients who share a last name sort by
		/// first name.
		/// </summary>
		protected override SortFields DefaultSortOrder => new SortFields
		{
			Fields =
			{
				new StringSortField("LAST_NAME"),
				new StringSortField("FIRST_NAME"),
			}
		};

		[PropertyDescription(typeof(PatientBLL), nameof(LastName), Required = false, Hint = "Patient's Last Name")]
		public string LastName { get; set; }

		[PropertyDescription(typeof(PatientBLL), nameof(FirstName))]
		public string FirstName { get; set; }

		/// <summary>
		/// Takes its description from the PatientBLL property named by the literal Institutionid.
		/// </summary>
		[PropertyDescription(typeof(PatientBLL), "Institutionid")]
		public string InstitutionId { get; set; }
	}
}
