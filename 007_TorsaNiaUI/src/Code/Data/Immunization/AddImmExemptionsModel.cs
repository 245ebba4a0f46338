/*
 * Model class that adds nothing to its AddImmExemptionsModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class AddImmExemptionsModel : AddImmExemptionsModelBase
    {
    }
}
