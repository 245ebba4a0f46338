/*
 * Runs a drug search from an argument model and returns the results as a list.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public interface IDrugSearchRepo
{
    Task<RepoServiceResult<List<DrugSearchResultModel>>> Get(DrugSearchArgsModel argsModel);
}
