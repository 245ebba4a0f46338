/*
 * Exposure finder row with no members beyond its base class.
 */
namespace TorsaNia.UI.Code.Data.SportMedicine;

public class ExposureFinderViewModel : ExposureFinderViewModelBase
{

}
