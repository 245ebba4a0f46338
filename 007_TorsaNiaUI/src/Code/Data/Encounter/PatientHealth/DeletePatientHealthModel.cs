
/*
 * Adds nothing to its base; PatientHealthRepo sends it with a delete request.
 */
namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth
{
    public class DeletePatientHealthModel : DeletePatientHealthModelBase
    {
    }
}
