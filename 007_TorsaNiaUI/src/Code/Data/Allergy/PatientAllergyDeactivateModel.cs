/*
 * Deactivation request whose constructor starts UpdateEncounterNote as false.
 */
namespace TorsaNia.UI.Code.Data.Allergy;

public sealed class PatientAllergyDeactivateModel : PatientAllergyDeactivateModelBase
{
    public PatientAllergyDeactivateModel()
    {
        UpdateEncounterNote = false;
    }
}
