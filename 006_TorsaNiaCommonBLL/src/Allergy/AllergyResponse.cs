/*
 * Wraps the result of an allergy operation as either an error or an allergy. Each constructor sets
 * only one of the two and leaves the other null, and HasError tells them apart.
 */
using SelveMex.Common.BLL.Patient;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Allergy
{
    public class AllergyResponse : IResponseError
    {
        public AllergyResponse()
        {
        }

        public AllergyResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public AllergyResponse(PatientAllergyBLL allergy)
        {
            this.Allergy = allergy;
        }

        public ResponseErrorBase Error { get; }
        public bool HasError => Error != null;

        public PatientAllergyBLL Allergy { get; private set; }
    }
}
