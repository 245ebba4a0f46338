/*
 * Command carrying the patient allergy id to deactivate, set by the constructor and still publicly
 * settable.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

public class DeactivateAllergyCommand : CommandBase
{
    public int PatientAllergyId { get; set; }
    public DeactivateAllergyCommand(int patientAllergyId)
        : base()
    {
        this.PatientAllergyId = patientAllergyId;
    }
}
