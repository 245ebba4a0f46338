/*
 * Holds the outcome of adding an immunization, either the added ImmunizationBLL or an error.
 * HasError is true when Error is non-null.
 */
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Immunization
{
	public class VaccinationResponse : IResponseError
	{
		public VaccinationResponse(ImmunizationBLL addedImm)
		{
			this.AddedImmunization = addedImm;
		}

		public VaccinationResponse(ResponseErrorBase error)
		{
			this.Error = error;
		}

		/// <summary>
		/// Unlike AddedImmunization, Error has a public setter, so it can be attached after
		/// construction.
		/// </summary>
		public ResponseErrorBase Error { get; set; }
		public bool HasError => this.Error != null;

		public ImmunizationBLL AddedImmunization { get; }
	}
}
