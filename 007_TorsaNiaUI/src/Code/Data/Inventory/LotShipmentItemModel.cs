/*
 * Model class that adds nothing to its LotShipmentItemModelBase base.
 */
namespace TorsaNia.UI.Code.Data.Inventory
{
    public class LotShipmentItemModel : LotShipmentItemModelBase
    {
    }
}
