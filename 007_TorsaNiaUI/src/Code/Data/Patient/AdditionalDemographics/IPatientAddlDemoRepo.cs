/*
 * Reads and saves a patient's additional demographics model; Get takes a nullable patient id.
 */
namespace TorsaNia.UI.Code.Data.Patient.AdditionalDemographics;

public interface IPatientAddlDemoRepo
{
    Task<RepoServiceResult<PatientAddlDemoModel>> Get(int? patientId);
    Task<RepoServiceResult<PatientAddlDemoModel>> Save(PatientAddlDemoModel model);
}
