using TorsaNia.Shared.Models;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    /// <summary>
    /// Radiology Repo
    /// </summary>
    /// <seealso cref="RepoBase" />
    /// <seealso cref="IRadiologyRepo" />
    public class RadiologyRepo : RepoBase, IRadiologyRepo
    {
        private readonly RepoUtil repoUtil;

        public RadiologyRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            // Base path for every call below. For example, Get(5) requests "Radiology/5".
            ServiceEndpoint = "Radiology";
        }

        /// <summary>
        /// Get as an asynchronous operation.
        /// </summary>
        /// <param name="radiologyId"> The Radiology </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<RadiologyModel>> Get(int radiologyId)
        {
            string endpoint = $"{ServiceEndpoint}/{radiologyId}";
            return repoUtil.Get<RadiologyModel>(endpoint);
        }

        /// <summary>
        /// Add a Radiology.
        /// </summary>
        /// <param name="addUpdateRadiologyModel">
        /// The AddUpdateRadiologyModel with the Radiology to Add.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> AddRadiology(AddUpdateRadiologyModel addUpdateRadiologyModel)
        {
            // Add, update and delete all use the bare base path and differ only by HTTP verb. The
            // empty-string fallback applies only if ServiceEndpoint is null. Each call returns the
            // encounter, not the radiology.
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Post<EncounterModel, AddUpdateRadiologyModel>(addUpdateRadiologyModel, endpoint);
        }

        /// <summary>
        /// Update a Radiology.
        /// </summary>
        /// <param name="updateRadiology">
        /// The AddUpdateRadiologyModel with the Radiology to udpate.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> UpdateRadiology(AddUpdateRadiologyModel updateRadiology) 
        {
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Put<EncounterModel, AddUpdateRadiologyModel>(updateRadiology, endpoint);
        }

        /// <summary>
        /// Delete a Radiology.
        /// </summary>
        /// <param name="deleteRadiology">
        /// The DeleteRadiologyModel with the Radiology to Delete.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> DeleteRadiology(DeleteRadiologyModel deleteRadiology)
        {
            // The delete model is sent as the request body.
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Delete<EncounterModel, DeleteRadiologyModel>(endpoint, deleteRadiology);
        }

        /// <summary>
        /// Gets a new unsaved radiology with the default values prepopulated.
        /// </summary>
        /// <param name="radiologyCodeId"> The radiology code Id. </param>
        /// <param name="encounterId"> The Encounter Id. </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<RadiologyModel>> NewFromCode(int radiologyCodeId, int encounterId)
        {
            // The code id comes before the encounter id in the path: NewFromCode(15, 300) requests
            // "Radiology/newFromCode/15/300". Both are int, so swapped arguments still compile.
            string endpoint = $"{ServiceEndpoint}/newFromCode/{radiologyCodeId}/{encounterId}";
            return repoUtil.Get<RadiologyModel>(endpoint);
        }
    }
}
