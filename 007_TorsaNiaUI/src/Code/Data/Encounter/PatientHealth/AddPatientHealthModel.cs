
/*
 * Adds nothing to its base; PatientHealthRepo posts it to add patient health.
 */
namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth
{
    public class AddPatientHealthModel : AddPatientHealthModelBase
    {
    }
}
