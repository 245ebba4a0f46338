/*
 * Exposure model adding nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.SportMedicine;

public class ExposureModel : ExposureModelBase
{
        
}
