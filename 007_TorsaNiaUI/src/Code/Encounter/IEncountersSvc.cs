using System.Threading.Tasks;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Encounter;

/// <summary>
/// Starts new encounters for a patient.
/// </summary>
public interface IEncountersSvc
{
    Task NewPhoneEmailEncounter(int patientId);
    Task NewEncounter(int patientId);
    /// <summary>
    /// Creates an encounter tied to a Dradara renewal task; replacementNote goes with it.
    /// </summary>
    Task<EncounterModel> NewDradaRaRenewalEncounter(int patientId, int dradaRaRenewalTask, DradaraRenewalStatus status, string replacementNote = null);
}
