/*
 * Searches patient procedure view rows with an argument model.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientProcedureViewRepo
{
    Task<RepoServiceResult<List<PatientProcedureViewModel>>> Search(PatientProcedureSearchArgsModel searchArgs);
}
