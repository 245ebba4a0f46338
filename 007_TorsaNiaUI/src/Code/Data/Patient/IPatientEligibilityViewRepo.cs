/*
 * Searches patient eligibility view rows with an argument model.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientEligibilityViewRepo
{
    Task<RepoServiceResult<List<PatientEligibilityViewModel>>> Get(PatientEligibilitySearchArgsModel args);
}
