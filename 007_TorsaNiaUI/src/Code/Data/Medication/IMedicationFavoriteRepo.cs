/*
 * Returns two lists of medication favorites: the accessible set and the user-and-Inst set.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public interface IMedicationFavoriteRepo
{
    Task<RepoServiceResult<List<MedicationFavoriteModel>>> GetAccessible();
    
    Task<RepoServiceResult<List<MedicationFavoriteModel>>> GetAllUserAndInst();
}
