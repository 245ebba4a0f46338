/*
 * Declares radiology order calls: Get and NewFromCode return a RadiologyModel, while add, update
 * and delete return the EncounterModel. Add and update share AddUpdateRadiologyModel.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Radiologies;

public interface IRadiologyRepo
{
    Task<RepoServiceResult<RadiologyModel>> Get(int radiologyId);
    Task<RepoServiceResult<RadiologyModel>> NewFromCode(int radiologyCodeId, int encounterId);
    Task<RepoServiceResult<EncounterModel>> AddRadiology(AddUpdateRadiologyModel addUpdateRadiologyModel);
    Task<RepoServiceResult<EncounterModel>> UpdateRadiology(AddUpdateRadiologyModel updateRadiologyModel);
    Task<RepoServiceResult<EncounterModel>> DeleteRadiology(DeleteRadiologyModel deleteRadiologyModel);
}
