/*
 * Model class that adds nothing to its ChestXRayModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ChestXRayModel : ChestXRayModelBase
    {
    }
}
