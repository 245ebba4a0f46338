using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Encounter.PatientHealth
{
    /// <summary>
    /// Repo for the EncounterPatientHealthView.
    /// </summary>
    public class EncounterPatientHealthViewRepo : RepoBase, IEncounterPatientHealthViewRepo
    {
        private readonly RepoUtil repoUtil;

        public EncounterPatientHealthViewRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "EncounterPatientHealthView";
        }

        /// <summary>
        /// Get as an asynchronous operation.
        /// </summary>
        /// <param name="patientId">The patient Id.</param>
        /// <returns> A Task&lt;RepoServiceResult&gt; representing the asynchronous operation. </returns>
        public Task<RepoServiceResult<List<EncounterPatientHealthViewModel>>> Get(int patientId)
        {
            // Listed by patient, not by encounter. For example, Get(42) requests
            // "EncounterPatientHealthView/list/42" and returns a list of view rows.
            string endpoint = $"{ServiceEndpoint}/list/{patientId}";
            return repoUtil.Get<List<EncounterPatientHealthViewModel>>(endpoint);
        }
    }
}
