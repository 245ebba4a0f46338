/*
 * Adds a chain of lookups to injury entity storage. The chain runs from body area to body part to
 * injury, and also covers site and side. The file also adds two calls that attach an injury to an
 * encounter or remove one from it. Each lookup in the chain takes the id chosen at the step before
 * it.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Injury;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientInjuryRepo : IEntityRepoBase<PatientInjuryModel>
{
    /// <summary>
    /// The isDranelix flag selects which lookup set to use. A selectedId keeps the current value in
    /// the result.
    /// </summary>
    Task<RepoServiceResult<LookupResult>> GetBodyAreaLookups(
        bool isDranelix, 
        int? selectedId = null);

    /// <summary>
    /// Needs a body area id, so a choice from GetBodyAreaLookups comes first.
    /// </summary>
    Task<RepoServiceResult<LookupResult>> GetBodyPartLookups(
        bool isDranelix,
        int bodyAreaId,
        int? selectedId = null);
    
    /// <summary>
    /// Narrows by a body part id chosen from GetBodyPartLookups.
    /// </summary>
    Task<RepoServiceResult<LookupResult>> GetInjuryLookups(
        bool isDranelix,
        int bodyPartId, 
        int? selectedId = null);
    
    /// <summary>
    /// The only lookup here without the isDranelix flag; both parent ids are nullable.
    /// </summary>
    Task<RepoServiceResult<LookupResult>> GetInjurySiteLookups(
        int? bodyPartId, 
        int? injuryId, 
        int? selectedId = null);
    
    /// <summary>
    /// Needs no parent id, only the flag and an optional selected id.
    /// </summary>
    Task<RepoServiceResult<LookupResult>>  GetInjurySideLookups(
        bool isDranelix, 
        int? selectedId = null);

    /// <summary>
    /// Returns the encounter after the association, as RemoveInjury does after removal.
    /// </summary>
    Task<RepoServiceResult<EncounterModel>> AssociateInjury(AssociateInjuryModel model);

    Task<RepoServiceResult<EncounterModel>> RemoveInjury(RemoveInjuryModel model);
}
