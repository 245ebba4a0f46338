/*
 * Adds to patient sport storage a list of sports for a patient, with an optional current sport id.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientSportRepo : IEntityRepoBase<PatientSportModel>
{
    Task<RepoServiceResult<List<SportModel>>> GetSportsForPatient(int patientId, int? currentSportId = null);
}
