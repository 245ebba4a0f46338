/*
 * Model class that adds nothing to its ImmTBInfoModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmTBInfoModel : ImmTBInfoModelBase
    {
    }
}
