/*
 * Declares a patient-eligibility repository over the generic entity repo, adding no members.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientEligibilityRepo : IEntityRepoBase<PatientEligibilityModel>
{
}
