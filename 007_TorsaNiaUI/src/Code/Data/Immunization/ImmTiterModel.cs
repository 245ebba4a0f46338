/*
 * Model class that adds nothing to its ImmTiterModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ImmTiterModel : ImmTiterModelBase
    {
    }
}
