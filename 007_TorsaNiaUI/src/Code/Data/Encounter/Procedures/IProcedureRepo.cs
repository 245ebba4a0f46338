/*
 * Declares procedure calls: Get and NewFromCode return a single ProcedureModel, add, update and
 * delete return the EncounterModel, and FillProcedure returns NoValueResponse. Add and update take
 * separate model types, unlike the lab and radiology calls.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Procedures;

public interface IProcedureRepo
{
    Task<RepoServiceResult<ProcedureModel>> Get(int procedureId);
    Task<RepoServiceResult<ProcedureModel>> NewFromCode(int procedureCodeId, int encounterId);
    Task<RepoServiceResult<EncounterModel>> AddProcedure(AddProcedureModel addProceduresModel);
    Task<RepoServiceResult<EncounterModel>> UpdateProcedure(UpdateProcedureModel updateProcedureModel);
    Task<RepoServiceResult<EncounterModel>> DeleteProcedure(DeleteProcedureModel deleteProcedureModel);
    Task<RepoServiceResult<NoValueResponse>> FillProcedure(FillProcedureModel fillProcModel);
}
