/*
 * Searches injury finder view rows with an argument model.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientInjuryFinderViewRepo
{
    Task<RepoServiceResult<List<PatientInjuryFinderViewModel>>> Search(PatientInjuryFinderViewSearchArgsModel args);
}
