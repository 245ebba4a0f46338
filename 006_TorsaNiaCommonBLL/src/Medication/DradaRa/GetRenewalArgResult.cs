/*
 * Holds either an error or a set of renewal arguments together with the renewal and encounter they
 * came from; the constructor used decides which. Only Error can be changed after construction.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication.Dradara;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    internal class GetRenewalArgResult
    {
        public GetRenewalArgResult(ResponseErrorBase error)
        {
            this.Error = error;
        }

        public GetRenewalArgResult(DradaraRenewalArgsV2 args, DradaraRenewalBLL renewal, EncounterBLL encounter)
        {
            this.Args = args;
            this.Renewal = renewal;
            this.Encounter = encounter;
        }

        /// <summary>
        /// Null when the error constructor was used.
        /// </summary>
        public DradaraRenewalArgsV2 Args { get; }
        public DradaraRenewalBLL Renewal { get; }
        public EncounterBLL Encounter { get; }
        public ResponseErrorBase Error { get; set; }
    }
}
