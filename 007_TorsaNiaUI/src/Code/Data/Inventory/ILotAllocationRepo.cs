/*
 * Reads lot allocation lists for local inventory, immunizations and procedures. Immunization and
 * procedure allocations can be fetched either by clinical code id or by the id of one existing
 * immunization or procedure.
 */
namespace TorsaNia.UI.Code.Data.Inventory;

using Encounter.Medications;

public interface ILotAllocationRepo
{
    Task<RepoServiceResult<List<LotAllocationModel>>> GetLocalInventoryAllocations(int clinicalCodeId);
    Task<RepoServiceResult<List<LotAllocationModel>>> GetImmunizationAllocations(int clinicalCodeId);
    Task<RepoServiceResult<List<LotAllocationModel>>> GetImmunizationAllocationsForImmunization(int immunizationId);
    Task<RepoServiceResult<List<LotAllocationModel>>> GetProcedureAllocations(int clinicalCodeId);
    Task<RepoServiceResult<List<LotAllocationModel>>> GetProcedureAllocationsForProcedure(int procedureId);
}
