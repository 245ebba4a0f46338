/*
 * Model class that adds nothing to its QftgModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class QftgModel : QftgModelBase
    {
    }
}
