/*
 * Accommodation app view row with no members beyond AccommodationAppViewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Accommodation;

public class AccommodationAppViewModel : AccommodationAppViewModelBase
{
}
