/*
 * Result type that MedicationRepo.GetProviderChallengeStatus reads back from the service.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications 
{
    public class ProviderChallengeStatusModel : ProviderChallengeStatusModelBase
    {
        public ProviderChallengeStatusModel() { }
    }
}
