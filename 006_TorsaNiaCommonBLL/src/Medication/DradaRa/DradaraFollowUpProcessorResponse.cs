/*
 * Carries the outcome of a follow-up adapter call: an error, the renewal accepted by CanProcess,
 * or neither for a plain success. HasError tells these cases apart, and whichever property was not
 * set stays null.
 */
using SelveMex.Common.BLL.Medication.Dradara;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    public class DradaraFollowUpProcessorResponse : IResponseError
    {
        public DradaraFollowUpProcessorResponse()
        {
        }

        public DradaraFollowUpProcessorResponse(DradaraRenewalBLL renewal)
        {
            this.Renewal = renewal;
        }

        public DradaraFollowUpProcessorResponse(ResponseErrorBase error)
        {
            this.Error = error;
        }

        public ResponseErrorBase Error { get; }
        public bool HasError => this.Error != null;
        public DradaraRenewalBLL Renewal { get; }
    }
}
