using System;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth
{
    public class PatientHealthRepo : RepoBase, IPatientHealthRepo
    {
        private readonly RepoUtil repoUtil;

        public PatientHealthRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "PatientHealth";
        }

        /// <summary>
        /// Add a Patient Resource and associate it with the encounter. 
        /// Return the PatientResourceEncounter.
        /// </summary>
        /// <param name="patientId">The patient Id.</param>
        /// <param name="healthResourceId">The health resource Id.</param>
        /// <returns>Task{RepoServiceResult}.</returns>
        public Task<RepoServiceResult<EncounterPatientHealthModel>> AddPatientHealth(int patientId, int healthResourceId)
        {
            // This overload posts no body, and both ids ride in the path. For example, patient 4
            // and resource 11 give "PatientHealth/add/4/11". The reply is the single
            // encounter-resource link.
            string endpoint = $"{ServiceEndpoint}/add/{patientId}/{healthResourceId}";
            return repoUtil.Post<EncounterPatientHealthModel>(endpoint);
        }

        /// <summary>
        /// Add Patient Resources to an Encounter.
        /// </summary>
        /// <param name="addPatientResource">Ojbect containing the encounter/resources to add.</param>
        /// <returns>Task{RepoServiceResult}.</returns>
        public Task<RepoServiceResult<EncounterModel>> AddPatientHealth(AddPatientHealthModel addPatientResource)
        {
            // This overload posts the model to the bare base path and returns the whole encounter.
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Post<EncounterModel, AddPatientHealthModel>(addPatientResource, endpoint);
        }

        /// <summary>
        /// Delete Patient Resources from an Encounter 
        /// </summary>
        /// <param name="deletePatientResource">Object containing the PatientResourceEncounterIds to delete.</param>
        /// <returns>Task{RepoServiceResult}.</returns>
        public Task<RepoServiceResult<EncounterModel>> DeletePatientHealth(DeletePatientHealthModel deletePatientResource)
        {
            // Bulk delete sends the ids in the request body.
            string endpoint = ServiceEndpoint ?? "";
            return repoUtil.Delete<EncounterModel, DeletePatientHealthModel>(endpoint, deletePatientResource);
        }

        /// <summary>
        /// Delete a single PatientResourceEncounter.
        /// </summary>
        /// <param name="encounterPatientHealthId">Id of single encounter/resource.</param>
        /// <returns>Task{RepoServiceResult}.</returns>
        public Task<RepoServiceResult<NoValueResponse>> Delete(int encounterPatientHealthId)
        {
            // Single delete puts the id in the path instead and returns no value.
            string endpoint = $"{ServiceEndpoint}/delete/{encounterPatientHealthId}";
            return repoUtil.Delete<NoValueResponse>(endpoint);
        }
    }
}
