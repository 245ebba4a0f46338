/*
 * Wraps the result of a medication fill: either a MedicationFillBLL or an error, depending on
 * which constructor ran; HasError is true only when a non-null error was passed.
 */
using SelveMex.Common.BLL.Medication;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class MedFillResponse : IResponseError
    {
        public MedFillResponse()
        { }

        public MedFillResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public MedFillResponse(MedicationFillBLL fill)
        {
            Fill = fill;
        }

        public ResponseErrorBase Error { get; }
        public bool HasError => Error != null;
        public MedicationFillBLL Fill { get; private set; }
    }
}
