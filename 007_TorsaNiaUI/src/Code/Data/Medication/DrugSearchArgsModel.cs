
/*
 * Drug search arguments that default to the routed dose form type with expanded search off.
 * Validate needs at least three characters of search text, and a null text fails.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public sealed class DrugSearchArgsModel : DrugSearchArgsModelBase
{
    public DrugSearchArgsModel()
    {
        Type = FDBDrugType.RoutedDoseFormDrug;
        ExpandedSearch = false;
    }

    public bool Validate() => SearchText?.Length > 2;
}
