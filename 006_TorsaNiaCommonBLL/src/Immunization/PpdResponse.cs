using SelveMex.Common.BLL.Immunization;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Immunization
{
	/// <summary>
	/// Holds the outcome of a PPD operation, either an error or a PpdBLL depending on the
	/// constructor used. HasError is true when Error is non-null.
	/// </summary>
	public class PpdResponse : IResponseError
	{
		public PpdResponse()
		{
		}

		public PpdResponse(ResponseErrorBase error)
		{
			this.Error = error;
		}

		public PpdResponse(PpdBLL ppd)
		{
			this.Ppd = ppd;
		}

		public ResponseErrorBase Error { get; }
		public bool HasError => this.Error != null;

		public PpdBLL Ppd { get; }
	}
}
