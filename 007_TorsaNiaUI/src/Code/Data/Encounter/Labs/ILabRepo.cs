/*
 * Declares lab order calls: Get and NewFromCode return a single LabModel, while add, update and
 * delete return the whole EncounterModel. Add and update share the AddUpdateLabModel type.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Labs;

public interface ILabRepo
{
    Task<RepoServiceResult<LabModel>> Get(int labId);
    Task<RepoServiceResult<LabModel>> NewFromCode(int labCodeId, int encounterId);
    Task<RepoServiceResult<EncounterModel>> AddLab(AddUpdateLabModel addUpdateLabModel);
    Task<RepoServiceResult<EncounterModel>> UpdateLab(AddUpdateLabModel updateLabModel);
    Task<RepoServiceResult<EncounterModel>> DeleteLab(DeleteLabModel deleteLabModel);
}
