/*
 * Model class that adds nothing to its ImmExposureModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmExposureModel : ImmExposureModelBase
    {
    }
}
