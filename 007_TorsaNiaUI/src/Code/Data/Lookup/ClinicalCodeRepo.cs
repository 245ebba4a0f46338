using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// Repo to access clinical codes
    /// </summary>
    public class ClinicalCodeRepo : PagedEntityRepoBase<ClinicalCodeModel, ClinicalCodeSearchArgsModel>, IClinicalCodeRepo
    {
        public ClinicalCodeRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ClinicalCode";
        }

        /// <summary>
        /// Returns a list of ClinicalCodeFolderModel such that the folders reflect how the ClinicalCodeFolderSearchArgsModel set the associated filter parameters.
        /// </summary>
        /// <param name="searchArgs"></param>
        public Task<RepoServiceResult<List<ClinicalCodeFolderModel>>> GetCodeFolders(ClinicalCodeFolderSearchArgsModel searchArgs)
        {
            string endpoint = $"{ServiceEndpoint}/CodeFolder";
            // The search args are sent as query string values on a GET.
            endpoint = QueryStringHelper.ObjectToQueryString(endpoint, searchArgs);
            return repoUtil.Get<List<ClinicalCodeFolderModel>>(endpoint);
        }

        /// <summary>
        /// Saves a single ClinicalCode
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public Task<RepoServiceResult<ClinicalCodeModel>> Save(ClinicalCodeModel entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Deletes a single
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public Task<RepoServiceResult<NoValueResponse>> Delete(int id)
        {
            throw new NotImplementedException();
        }
    }
}
