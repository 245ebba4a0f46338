namespace TorsaNia.UI.Code.Data.Medication.Monograph
{
    /// <summary>
    /// Repo to access the medication drug monographs and patients info from base and extended (drugsite)
    /// </summary>
    public class MonographRepo : RepoBase, IMonographRepo
    {
        private readonly RepoUtil repoUtil;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repoUtil"></param>
        public MonographRepo(RepoUtil repoUtil)
        {
            this.repoUtil = repoUtil;
            // Lower case here, while other repos use mixed case; the route must match what the
            // server accepts.
            ServiceEndpoint = "monograph";
        }

        /// <summary>
        /// Get the  specified monograph or monographs.
        /// </summary>
        public Task<RepoServiceResult<MonographResultModel>> Get(MonographRequestModel monographReq)
        {
            string endpoint = ServiceEndpoint;

            // The request model is handed to the GET call along with the endpoint, rather than
            // built into the path here.
            return repoUtil.Get<MonographResultModel, MonographRequestModel>(endpoint, monographReq);
        }
    }
}
