using TorsaNia.Shared.Models;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.Vitals
{
    /// <summary>
    /// Vital Repo
    /// </summary>
    /// <seealso cref="RepoBase" />
    /// <seealso cref="IVitalRepo" />
    public class VitalRepo : RepoBase, IVitalRepo
    {
        private readonly RepoUtil repoUtil;

        public VitalRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            // Every path below starts from this base. For example, Get(12) requests "Vital/12".
            ServiceEndpoint = "Vital";
        }

        /// <summary>
        /// Get as an asynchronous operation.
        /// </summary>
        /// <param name="id"> The vital Id. </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<VitalModel>> Get(int id)
        {
            return repoUtil.Get<VitalModel>($"{ServiceEndpoint}/{id}");
        }

        /// <summary>
        /// Gets a new unsaved vital as an asynchronous operation.
        /// </summary>
        /// <param name="patientId">Patient Id</param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<VitalModel>> New(int patientId)
        {
            // Asks the service for an unsaved vital for the patient at "Vital/new/{patientId}". It
            // stays unsaved until it is passed to AddVital.
            return repoUtil.Get<VitalModel>($"{ServiceEndpoint}/new/{patientId}");
        }

        /// <summary>
        /// Add a Vital.
        /// </summary>
        /// <param name="addVitalModel">
        /// The AddVitalModel with the Vital to Add.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> AddVital(AddVitalModel addVitalModel)
        {
            // Add, update and delete share the bare base path and differ only by HTTP verb. Each
            // answers with an EncounterModel rather than the vital.
            return repoUtil.Post<EncounterModel, AddVitalModel>(addVitalModel, $"{ServiceEndpoint}");
        }

        /// <summary>
        /// Update a Vital.
        /// </summary>
        /// <param name="updateVital">
        /// The UpdateVitalModel with the Vital to udpate.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> UpdateVital(UpdateVitalModel updateVital)
        {
            return repoUtil.Put<EncounterModel, UpdateVitalModel>(updateVital, $"{ServiceEndpoint}");
        }

        /// <summary>
        /// Delete a Vital.
        /// </summary>
        /// <param name="deleteVital">
        /// The DeleteVitalModel with the Vital to Delete.
        /// </param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<EncounterModel>> DeleteVital(DeleteVitalModel deleteVital)
        {
            // The delete model travels as the request body, not in the path.
            return repoUtil.Delete<EncounterModel, DeleteVitalModel>($"{ServiceEndpoint}", deleteVital);
        }
    }
}
