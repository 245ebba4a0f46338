/*
 * Sealed request and response bodies for MedicationRepo.Sign; neither adds members to its base
 * class.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications
{
    public sealed class SignRequestModel : SignRequestModelBase
    {
        public SignRequestModel() { }
    }

    public sealed class SignResponseModel : SignResponseModelBase
    {
        public SignResponseModel() { }
    }
}
