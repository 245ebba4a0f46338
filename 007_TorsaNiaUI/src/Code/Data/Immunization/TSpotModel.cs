/*
 * Model class that adds nothing to its TSpotModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class TSpotModel : TSpotModelBase
    {
    }
}
