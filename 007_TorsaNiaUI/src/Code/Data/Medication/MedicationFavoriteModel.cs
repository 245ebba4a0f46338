
/*
 * UI-side medication favorite model with no members beyond its base.
 */
namespace TorsaNia.UI.Code.Data.Medication;

public class MedicationFavoriteModel : MedicationFavoriteModelBase
{
}
