/*
 * Searches patient image view rows with an argument model.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientImageViewRepo
{
    Task<RepoServiceResult<List<PatientImageViewModel>>> Search(PatientImageViewSearchArgsModel args);
}
