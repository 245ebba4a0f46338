/*
 * Reads one patient plan view by id, or a list of them matching search arguments.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientPlanViewRepo
{
    Task<RepoServiceResult<PatientPlanViewModel>> Get(int patientPlanId);
    Task<RepoServiceResult<List<PatientPlanViewModel>>> GetPlans(PatientPlanViewSearchArgs args);
}
