using TorsaNia.Shared.Models;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Procedures
{
    /// <summary>
    /// Procedure Repo
    /// </summary>
    /// <seealso cref="RepoBase" />
    /// <seealso cref="IProcedureRepo" />
    public class ProcedureRepo : RepoBase, IProcedureRepo
    {
        private readonly RepoUtil repoUtil;

        public ProcedureRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            // Every path starts here. For example, Get(8) requests "Procedure/8".
            ServiceEndpoint = "Procedure";
        }

        /// <summary>
        /// Get as an asynchronous operation.
        /// </summary>
        /// <param name="procedureId"> The procedure Id. </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<ProcedureModel>> Get(int procedureId)
        {
            string endpoint = $"{ServiceEndpoint}/{procedureId}";
            return repoUtil.Get<ProcedureModel>(endpoint);
        }

        /// <summary>
        /// Add a Procedure.
        /// </summary>
        /// <param name="addProcedureModel">
        /// The AddProcedureModel with the Procedure to Add.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> AddProcedure(AddProcedureModel addProcedureModel)
        {
            // Add, update and delete share the bare base path and differ only by HTTP verb, and
            // each answers with an EncounterModel. The empty fallback matters only if
            // ServiceEndpoint is null.
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Post<EncounterModel, AddProcedureModel>(addProcedureModel, endpoint);
        }

        /// <summary>
        /// Update a Procedure.
        /// </summary>
        /// <param name="updateProcedure">
        /// The UpdateProcedureModel with the Procedure to udpate.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> UpdateProcedure(UpdateProcedureModel updateProcedure)
        {
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Put<EncounterModel, UpdateProcedureModel>(updateProcedure, endpoint);
        }

        /// <summary>
        /// Delete a Procedure.
        /// </summary>
        /// <param name="deleteProcedure">
        /// The DeleteProcedureModel with the Procedure to Delete.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> DeleteProcedure(DeleteProcedureModel deleteProcedure)
        {
            // The delete model goes in the request body.
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Delete<EncounterModel, DeleteProcedureModel>(endpoint, deleteProcedure);
        }

        /// <summary>
        /// Gets a new unsaved procedure with the default values prepopulated.
        /// </summary>
        /// <param name="procedureCodeId"> The procedure code Id. </param>
        /// <param name="encounterId"> The Encounter Id. </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<ProcedureModel>> NewFromCode(int procedureCodeId, int encounterId)
        {
            // The code id precedes the encounter id: NewFromCode(20, 300) requests
            // "Procedure/newFromCode/20/300". Both are int, so swapped arguments still compile.
            string endpoint = $"{ServiceEndpoint}/newFromCode/{procedureCodeId}/{encounterId}";
            return repoUtil.Get<ProcedureModel>(endpoint);
        }

        /// <summary>
        /// Fills a procedure.
        /// </summary>
        /// <returns> A Task&lt;NoValueRespnose&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<NoValueResponse>> FillProcedure(FillProcedureModel fillProcModel)
        {
            // Posts to "Procedure/Fill" with the fill model as body. Unlike add and update, the
            // reply carries no value, so no encounter comes back.
            string endPoint = ServiceEndpoint + "/Fill";
            return repoUtil.Post<NoValueResponse, FillProcedureModel>(fillProcModel, endPoint);
        }
    }
}
