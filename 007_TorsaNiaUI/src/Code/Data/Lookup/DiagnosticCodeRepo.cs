using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// Repo to access diagnostic code objects
    /// </summary>
    public class DiagnosticCodeRepo : PagedEntityRepoBase<DiagnosticCodeModel, DiagnosticCodeSearchArgsModel>, IDiagnosticCodeRepo
    {
        public DiagnosticCodeRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "diagnosticcode";
        }

        /// <summary>
        /// Returns a list of DiagCodeFolderModel such that the folders reflect how the DiagCodeFolderArgsModel set the associated filter parameters.
        /// </summary>
        /// <param name="searchArgs"></param>
        public Task<RepoServiceResult<List<DiagCodeFolderModel>>> GetCodeFolders(DiagCodeFolderSearchArgsModel searchArgs)
        {
            string endpoint = $"{ServiceEndpoint}/CodeFolder";
            // The search args are sent as query string values.
            endpoint = QueryStringHelper.ObjectToQueryString(endpoint, searchArgs);
            return repoUtil.Get<List<DiagCodeFolderModel>>(endpoint);
        }

        /// <summary>
        /// Returns the codes that match the search. Uses contains.
        /// </summary>
        public Task<RepoServiceResult<List<DiagnosticCodeModel>>> GetByCode(string code)
        {
            // The code goes into the path unencoded.
            string endpoint = $"{ServiceEndpoint}/listFromCode/{code}";
            return repoUtil.Get<List<DiagnosticCodeModel>>(endpoint);
        }

    }
}
