/*
 * Applies one scenario model and returns an EncounterDeferredActionsResponseModel.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Scenario;

public interface IEncounterScenarioRepo
{
    Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> ApplyScenario(ApplyScenarioModel addFormModel);
}
