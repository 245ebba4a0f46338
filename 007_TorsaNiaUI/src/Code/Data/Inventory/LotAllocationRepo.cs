/*
 * Five named lookups each pass a fixed route segment to the shared Get, which builds
 * "LotAllocation/{segment}/{id}". Two of the lookups take a clinical code id, and the two For
 * variants take an immunization or procedure id.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Inventory
{
    public class LotAllocationRepo : RepoBase, ILotAllocationRepo
    {
        private readonly RepoUtil repoUtil;

        public LotAllocationRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "LotAllocation";
        }

        public Task<RepoServiceResult<List<LotAllocationModel>>> GetLocalInventoryAllocations(int clinicalCodeId)
            => Get(clinicalCodeId, "LocalInventory");

        public Task<RepoServiceResult<List<LotAllocationModel>>> GetImmunizationAllocations(int clinicalCodeId)
            => Get(clinicalCodeId, "Immunization");

        /// <summary>
        /// Passes an immunization id through Get's clinicalCodeId parameter.
        /// </summary>
        public Task<RepoServiceResult<List<LotAllocationModel>>> GetImmunizationAllocationsForImmunization(int immunizationId)
            => Get(immunizationId, "ForImmunizationId");

        public Task<RepoServiceResult<List<LotAllocationModel>>> GetProcedureAllocations(int clinicalCodeId)
            => Get(clinicalCodeId, "Procedure");

        /// <summary>
        /// For procedure 42 the path is "LotAllocation/ForProcedureId/42".
        /// </summary>
        public Task<RepoServiceResult<List<LotAllocationModel>>> GetProcedureAllocationsForProcedure(int procedureId)
            => Get(procedureId, "ForProcedureId");

        /// <summary>
        /// The path argument is only the middle segment. Because Get is public, callers can pass
        /// any segment.
        /// </summary>
        public Task<RepoServiceResult<List<LotAllocationModel>>> Get(int clinicalCodeId, string path)
        => repoUtil.Get<List<LotAllocationModel>>($"{ServiceEndpoint}/{path}/{clinicalCodeId}");
    }
}
