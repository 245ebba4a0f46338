/*
 * Model class that adds nothing to its DeletePpdModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class DeletePpdModel : DeletePpdModelBase
    {
    }
}
