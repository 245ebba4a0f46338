/*
 * Model class that adds nothing to its InterfaceModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Interfaces
{
    public class InterfaceModel : InterfaceModelBase
    {
    }
}
