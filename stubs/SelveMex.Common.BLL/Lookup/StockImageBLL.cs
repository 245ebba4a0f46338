// Stand-in for the framework's stock image record (STOCK_IMAGE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "STOCK_IMAGE", FriendlyName = "Stock Image")]
    public class StockImageBLL : EntityBase
    {
        [PropertyDescription(FieldName = "STOCK_IMAGE_ID")] public int? StockImageId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }
        [PropertyDescription(FieldName = "IMAGE")] public byte[] Image { get; set; }
    }
}
