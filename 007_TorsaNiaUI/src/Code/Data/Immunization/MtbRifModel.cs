/*
 * Model class that adds nothing to its MtbRifModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class MtbRifModel : MtbRifModelBase
    {
    }
}
