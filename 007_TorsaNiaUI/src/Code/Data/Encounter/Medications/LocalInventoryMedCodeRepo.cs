using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

public class LocalInventoryMedCodeRepo : PagedEntityRepoBase<LocalInventoryMedCodeModel, LocalInventoryMedCodeSearchArgs>, ILocalInventoryMedCodeRepo
{
    /// <summary>
    /// CTOR
    /// </summary>
    public LocalInventoryMedCodeRepo(RepoUtil repoUtil): base(repoUtil)
    {
        // The scan and haslots routes below are built on this segment.
        ServiceEndpoint = "LocalInventoryMedCode";
    }
    
    /// <summary>
    /// Did the given scan, lot, or rx number match something?
    /// </summary>
    public Task<RepoServiceResult<LotCheckerResultModel>> Scan(string barCode)
    {
        // Encoded because a scanned code may hold '/', '?' or spaces that would otherwise break
        // the route.
        string url = ServiceEndpoint + "/scan/" + System.Net.WebUtility.UrlEncode(barCode);
        return repoUtil.Get<LotCheckerResultModel>(url);
    }


    /// <summary>
    /// One-off call to determine if the given code has any lots
    /// </summary>
    public Task<RepoServiceResult<SingleValueResponse<bool>>> HasLots(int clinicalCodeId)
    {
        // Returns only a boolean wrapper, without fetching the lots themselves.
        string url = $"{ServiceEndpoint}/{clinicalCodeId}/haslots";
        return repoUtil.Get<SingleValueResponse<bool>>(url);
    }
}
