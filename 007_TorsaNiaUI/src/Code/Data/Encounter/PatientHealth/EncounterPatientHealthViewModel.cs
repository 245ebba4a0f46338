
/*
 * Adds nothing to its base; EncounterPatientHealthViewRepo returns lists of it for a patient.
 */
namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth
{
    public class EncounterPatientHealthViewModel : EncounterPatientHealthViewModelBase
    {
    }
}
