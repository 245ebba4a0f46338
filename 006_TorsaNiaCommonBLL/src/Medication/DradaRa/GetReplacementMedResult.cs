/*
 * Holds either a replacement medication or the error that stopped one being found; the constructor
 * used decides which one is set, and the other stays null.
 */
using SelveMex.Common.BLL.Medication;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Medication.DradaRa
{
    public class GetReplacementMedResult
    {
        public GetReplacementMedResult(MedicationBLL medication)
        {
            this.Medication = medication;
        }

        public GetReplacementMedResult(ResponseErrorBase error)
        {
            this.Error = error;
        }

        public MedicationBLL Medication { get; }
        public ResponseErrorBase Error { get; }
    }
}
