// Stand-in for the framework's inventory location record (INVENTORY_LOCATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Inventory
{
    [ClassDescription(TableName = "INVENTORY_LOCATION", FriendlyName = "Inventory Location")]
    public class InventoryLocationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "INVENTORY_LOCATION_ID", Label = "Inventory Location Id")] public int? InventoryLocationId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
