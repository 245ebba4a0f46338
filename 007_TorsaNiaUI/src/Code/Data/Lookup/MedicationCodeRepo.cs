/*
 * Paged entity repository over the MedicationFinderView endpoint, using the same model type for
 * both generic arguments. Its extra Get call targets the /CodeFolder sub-path and turns the
 * search-args object into a query string with QueryStringHelper. It uses the repoUtil that the
 * base class receives through the constructor.
 */
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Lookup;

public class MedicationCodeRepo : PagedEntityRepoBase<
    MedicationViewCodeFolderModel,
    MedicationViewCodeFolderModel>, IMedicationCodeRepo
{
    public MedicationCodeRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "MedicationFinderView";
    }

    public Task<RepoServiceResult<List<MedicationViewCodeFolderModel>>> Get(
        MedicationViewCodeFolderSearchArgsModel searchArgs)
    {
        var url = ServiceEndpoint + "/CodeFolder";

        // The search values travel as query parameters appended to
        // MedicationFinderView/CodeFolder.
        url = QueryStringHelper.ObjectToQueryString(url, searchArgs);

        return repoUtil.Get<List<MedicationViewCodeFolderModel>>(url);
    }
}
