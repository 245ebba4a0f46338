/*
 * Fetches the list of SigModel entries for one medication id.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public interface ISigRepo
{
    Task<RepoServiceResult<List<SigModel>>> Get(int medId);
}
