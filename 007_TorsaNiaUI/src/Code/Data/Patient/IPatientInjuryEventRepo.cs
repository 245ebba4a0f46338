using TorsaNia.Shared.Models.Common;
namespace TorsaNia.UI.Code.Data.Patient;

/// <summary>
/// Injury events. IsDranelix reports a flag for one event, and GetNewForPatient returns an unsaved
/// template.
/// </summary>
public interface IPatientInjuryEventRepo : IEntityRepoBase<PatientInjuryEventModel>
{
    Task<RepoServiceResult<SingleValueResponse<bool>>> IsDranelix(int injuryEventId);
    Task<RepoServiceResult<PatientInjuryEventModel>> GetNewForPatient(int patId);
    
    /// <summary>
    /// The current outcome is optional and is passed in so the lookup can account for it.
    /// </summary>
    Task<RepoServiceResult<List<ActiveEnumModel>>> GetOutcomes(DranelixInjuryOutcomeCode? currentOucome);

    /// <summary>
    /// Evaluates what changing the sport of an injury event implies.
    /// </summary>
    Task<RepoServiceResult<InjuryEventSportChangeResultModel>> GetSportChangeResult(InjuryEventSportChangeArgsModel args);
}
