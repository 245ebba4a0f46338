/*
 * Searches medication view rows with an argument model and returns them as a list.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public interface IMedicationViewRepo
{
    Task<RepoServiceResult<List<MedicationViewModel>>> Get(MedicationViewSearchArgsModel argsModelModel);
}
