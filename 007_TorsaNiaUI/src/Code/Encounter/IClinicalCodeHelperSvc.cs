/*
 * Declares adding, updating and removing clinical codes on an encounter. Each call returns the
 * resulting encounter model in a repo result. Add takes a ClinicalCodeModel and an optional
 * actionGuid, while update and remove take an IAppliedClinicalCode.
 */
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Encounter;

public interface IClinicalCodeHelperSvc
{
    Task<RepoServiceResult<EncounterModel>> Add(ClinicalCodeModel code, EncounterModel encounter, string actionGuid = null);
    Task<RepoServiceResult<EncounterModel>> Update(IAppliedClinicalCode code, EncounterModel encounter);
    Task<RepoServiceResult<EncounterModel>> Remove(IAppliedClinicalCode code, EncounterModel encounter);
}
