/*
 * Carries the outcome of a medication signing attempt: either the Signed and SignNotRequired flags
 * with the medication, or an error. HasError is true only when the error is non-null.
 */
using SelveMex.Common.BLL.Medication;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
	public class MedSignResponse : IResponseError
    {
		
		public MedSignResponse(bool signed, bool signNotRequired, MedicationBLL medication)
		{
			Signed = signed;
			SignNotRequired = signNotRequired;
			Medication = medication;
		}

		public MedSignResponse(ResponseErrorBase error)
		{
			Error = error;
		}

		public ResponseErrorBase Error { get; }

		public bool HasError => Error != null;

		public bool Signed { get; set; }

		public bool SignNotRequired { get; set; }

		public MedicationBLL Medication { get; }
	}
}
