// Stand-in for the framework's dravivel storage record (DRAVIVEL_STORAGE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_STORAGE", FriendlyName = "Dravivel Storage")]
    public class DravivelStorageBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_STORAGE_ID")] public int? DravivelStorageId { get; set; }
        [PropertyDescription(FieldName = "KEY")] public string Key { get; set; }
        [PropertyDescription(FieldName = "STORAGE")] public string Storage { get; set; }
        [PropertyDescription(FieldName = "COUNT")] public int? Count { get; set; }
    }
}
