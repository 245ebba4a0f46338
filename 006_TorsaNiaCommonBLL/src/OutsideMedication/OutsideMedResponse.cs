/*
 * Result of saving an outside medication. It holds either an error or the saved medication,
 * depending on which constructor was used.
 */
using SelveMex.Common.BLL.Medication;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.OutsideMedication
{
    public class OutsideMedResponse : IResponseError
    {
        public OutsideMedResponse()
        {
        }

        public OutsideMedResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public OutsideMedResponse(PatientOutsideMedicationBLL outsideMed)
        {
            OutsideMed = outsideMed;
        }

        public ResponseErrorBase Error { get; }
        /// <summary>
        /// True only when an error was passed in; the parameterless and medication constructors
        /// leave it false.
        /// </summary>
        public bool HasError => Error != null;
        public PatientOutsideMedicationBLL OutsideMed { get; private set; }
    }
}
