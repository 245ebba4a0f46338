/*
 * Sends PPD requests through two route families under "Ppd". The off-site calls use "Ppd/offsite",
 * exchange AddUpdateOffSitePpdModel and return a PpdModel. The encounter calls use
 * "Ppd/Encounter", exchange AddUpdatePpdModel and return the whole EncounterModel. In both
 * families, add and update share one path and differ only by Post or Put.
 */
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data.Encounter;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Immunization
{
    public class PpdRepo : RepoBase, IPpdRepo
    {
        private readonly RepoUtil repoUtil;

        public PpdRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            ServiceEndpoint = "Ppd";
        }

        public Task<RepoServiceResult<PpdModel>> Get(int ppdId)
        {
            var path = $"{ServiceEndpoint}/{ppdId}";

            return repoUtil.Get<PpdModel>(path);
        }

        /// <summary>
        /// Add and update hit the same path, so the repoUtil verb is what separates creation from
        /// change.
        /// </summary>
        public Task<RepoServiceResult<PpdModel>> AddPpd(AddUpdateOffSitePpdModel addPpdModel)
        {
            var path = ServiceEndpoint + "/offsite";

            return repoUtil.Post<PpdModel, AddUpdateOffSitePpdModel>(addPpdModel, path);
        }

        public Task<RepoServiceResult<PpdModel>> UpdatePpd(AddUpdateOffSitePpdModel updatePpd)
        {
            var path = ServiceEndpoint + "/offsite";

            return repoUtil.Put<PpdModel, AddUpdateOffSitePpdModel>(updatePpd, path);
        }

        /// <summary>
        /// The off-site delete puts the id in the path, for example "Ppd/offsite/8".
        /// </summary>
        public Task<RepoServiceResult<PpdModel>> DeletePpd(int ppdId)
        {
            var path = $"{ServiceEndpoint}/offsite/{ppdId}";

            return repoUtil.Delete<PpdModel>(path);
        }

        public Task<RepoServiceResult<EncounterModel>> AddPpdFromEncounter(AddUpdatePpdModel addPpdModel)
        {
            var path = ServiceEndpoint + "/Encounter";

            return repoUtil.Post<EncounterModel, AddUpdatePpdModel>(addPpdModel, path);
        }

        public Task<RepoServiceResult<EncounterModel>> UpdatePpdFromEncounter(AddUpdatePpdModel updatePpd)
        {
            var path = ServiceEndpoint + "/Encounter";

            return repoUtil.Put<EncounterModel, AddUpdatePpdModel>(updatePpd, path);
        }

        /// <summary>
        /// This delete sends a DeletePpdModel body instead of an id, and takes the path before the
        /// model, the reverse of Post and Put.
        /// </summary>
        public Task<RepoServiceResult<EncounterModel>> DeletePpdFromEncounter(DeletePpdModel deletePpd)
        {
            var path = ServiceEndpoint + "/Encounter";

            return repoUtil.Delete<EncounterModel, DeletePpdModel>(path, deletePpd);
        }

        /// <summary>
        /// For ids 3 and 9 the path is "Ppd/AssociatedWithOtherEncounters/3/9", and the boolean
        /// answer comes back wrapped in SingleValueResponse.
        /// </summary>
        public Task<RepoServiceResult<SingleValueResponse<bool>>> AssociatedWithOtherEncounters(int immTbInfoId, int encounterId)
        {
            var path = $"{ServiceEndpoint}/AssociatedWithOtherEncounters/{immTbInfoId}/{encounterId}";

            return repoUtil.Get<SingleValueResponse<bool>>(path);
        }

        /// <summary>
        /// Returns the patient's PPDs from "Ppd/WithoutResultList/{patientId}".
        /// </summary>
        public Task<RepoServiceResult<List<PpdModel>>> PpdsWithoutResults(int patientId)
        {
            var path = $"{ServiceEndpoint}/WithoutResultList/{patientId}";

            return repoUtil.Get<List<PpdModel>>(path);
        }
    }
}
