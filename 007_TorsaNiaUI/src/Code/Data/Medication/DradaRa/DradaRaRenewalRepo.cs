using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.Data.Medication.DradaRa
{
    /// <summary>
    /// Repo to access DradaRa Renewal Requests
    /// </summary>
    public class DradaRaRenewalRepo : RepoBase, IDradaRaRenewalRepo
    {
        private readonly RepoUtil repoUtil;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repoUtil"></param>
        public DradaRaRenewalRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            // Every request URL in this repo is built from this base path, so changing it moves
            // all renewal calls together.
            ServiceEndpoint = "DradaRaRenewal";
        }

        /// <summary>
        /// Gets a renewal task with full data
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public Task<RepoServiceResult<DradaRaRenewalModel>> Get(int taskId)
        {
            // The task id becomes a path segment, so any int is sent as given and the server
            // decides whether it exists.
            return repoUtil.Get<DradaRaRenewalModel>($"{ServiceEndpoint}/{taskId}");
        }

        /// <summary>
        /// Denies the renewal request
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Task<RepoServiceResult<NoValueResponse>> Deny(DenyModel model)
        {
            var endpoint = $"{ServiceEndpoint}/Deny";
            // The deny details travel in the PUT body, not the URL, unlike the other actions here.
            return repoUtil.Put<NoValueResponse, DenyModel>(model, endpoint);
        }

        /// <summary>
        /// Matches the renewal request to the patient
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public Task<RepoServiceResult<NoValueResponse>> MatchPatient(int taskId, int patientId)
        {
            // Both ids sit in the path, so the order task then patient must match the server
            // route.
            string ep1 = $"{ServiceEndpoint}/{taskId}/MatchPatient/{patientId}";
            // A PUT with no body; the ids in the URL carry the whole request.
            return repoUtil.Put<NoValueResponse>(ep1);
        }

        /// <summary>
        /// Deletes the encounter associated to an SS Renewal request.
        /// </summary>
        /// <param name="dradaraRenewalId"></param>
        /// <returns></returns>
        public Task<RepoServiceResult<NoValueResponse>> DeleteEncounter(int dradaraRenewalId)
        {
            // Uses PUT rather than DELETE, so the route expects a PUT verb even though it removes
            // an encounter.
            string ep1 = $"{ServiceEndpoint}/{dradaraRenewalId}/DeleteEncounter";
            return repoUtil.Put<NoValueResponse>(ep1);
        }

        /// <summary>
        /// Returns if the renewal can be processed (if there are enough sigs for signing and submitting a renewal)
        /// </summary>
        /// <param name="dradaraRenewalId"></param>
        /// <returns></returns>
        public Task<RepoServiceResult<SingleValueResponse<bool>>> CanProcess(int dradaraRenewalId)
        {
            string ep = $"{ServiceEndpoint}/{dradaraRenewalId}/CanProcess";
            // The bool comes back wrapped in a SingleValueResponse, so callers must read it from
            // the result rather than the status.
            return repoUtil.Get<SingleValueResponse<bool>>(ep);
        }

        /// <summary>
        /// Loads the patient tied to the given renewal id.
        /// </summary>
        public Task<RepoServiceResult<PatientModel>> GetPatient(int dradaraRenewalId)
        {
            string ep = $"{ServiceEndpoint}/{dradaraRenewalId}/Patient";
            return repoUtil.Get<PatientModel>(ep);

        }
    }
}
