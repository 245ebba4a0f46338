/*
 * Declares the async calls for one DradaRa renewal: load, deny, read or match its patient, delete
 * its encounter and check whether it can be processed.
 */
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Medication.DradaRa;

public interface IDradaRaRenewalRepo
{
    /// <summary>
    /// Keyed by task id, as MatchPatient is; the other calls take the renewal's own id.
    /// </summary>
    Task<RepoServiceResult<DradaRaRenewalModel>> Get(int taskId);

    Task<RepoServiceResult<NoValueResponse>> Deny(DenyModel model);

    Task<RepoServiceResult<PatientModel>> GetPatient(int dradaraRenewalId);

    Task<RepoServiceResult<NoValueResponse>> MatchPatient(int taskId, int patientId);

    Task<RepoServiceResult<NoValueResponse>> DeleteEncounter(int dradaraRenewalId);

    Task<RepoServiceResult<SingleValueResponse<bool>>> CanProcess(int dradaraRenewalId);
}
