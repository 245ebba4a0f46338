/*
 * Sealed request body that MedicationRepo.ProviderChallenge posts as is.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications
{
    public sealed class ProviderChallengeModel : ProviderChallengeModelBase
    {
        public ProviderChallengeModel() { }
    }
}
