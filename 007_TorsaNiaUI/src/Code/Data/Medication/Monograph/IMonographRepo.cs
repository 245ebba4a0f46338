/*
 * Fetches a single monograph result for one request model.
 */
namespace TorsaNia.UI.Code.Data.Medication.Monograph;

public interface IMonographRepo
{
    Task<RepoServiceResult<MonographResultModel>> Get(MonographRequestModel monographReq);
}
