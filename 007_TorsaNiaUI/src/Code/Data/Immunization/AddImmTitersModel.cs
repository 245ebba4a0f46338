/*
 * Model class that adds nothing to its AddImmTitersModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class AddImmTitersModel : AddImmTitersModelBase
    {
    }
}
