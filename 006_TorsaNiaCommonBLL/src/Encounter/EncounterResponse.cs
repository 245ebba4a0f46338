/*
 * Carries either an encounter or an error back from an encounter operation; HasError is true
 * exactly when Error is set, whatever Encounter holds.
 */
using TorsaNia.Common.BLL.ResponseError;
using SelveMex.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Encounter
{
    public class EncounterResponse : IResponseError
    {
        public EncounterResponse()
        { }

        public EncounterResponse(ResponseErrorBase error)
        { Error = error; }

        public EncounterResponse(EncounterBLL encounter)
        {
            Encounter = encounter;
        }

        public ResponseErrorBase Error { get; set; }

        public EncounterBLL Encounter { get; set; }

        public bool HasError => Error != null;
    }
}
