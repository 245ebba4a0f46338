/*
 * Reports the outcome of starting a renewal: the parameterless constructor means success, and the
 * other one carries the error.
 */
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
	public class DradaRaRenewalResponse : IResponseError
	{
		public DradaRaRenewalResponse()
		{
		}
		public DradaRaRenewalResponse(ResponseErrorBase error)
		{
			Error = error;
		}

		public ResponseErrorBase Error { get; }

		public bool HasError => Error != null;
	}
}
