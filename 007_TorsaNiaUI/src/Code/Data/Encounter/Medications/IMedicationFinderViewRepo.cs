/*
 * Reads medications for the finder: one row by medication id, or lists from three searches,
 * outside pharmacy, in house and local inventory, each with its own argument model.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Medications;

public interface IMedicationFinderViewRepo
{
    Task<RepoServiceResult<MedicationFinderViewModel>> GetByMedId(int medId);
    Task<RepoServiceResult<List<MedicationFinderViewModel>>> FindOutsidePharmacy(OutsidePharmacySearchArgsModel argsModelModel);
    Task<RepoServiceResult<List<MedicationFinderViewModel>>> FindInHouse(InHouseSearchArgsModel argsModelModel);
    Task<RepoServiceResult<List<MedicationFinderViewModel>>> FindLocalInventory(LocalInventorySearchArgsModel argsModelModel);
}
