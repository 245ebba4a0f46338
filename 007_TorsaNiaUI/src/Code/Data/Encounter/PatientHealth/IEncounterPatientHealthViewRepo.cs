/*
 * Returns the encounter patient health view rows for one patient id.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth;

public interface IEncounterPatientHealthViewRepo
{
    Task<RepoServiceResult<List<EncounterPatientHealthViewModel>>> Get(int patientId);
}
