// Stand-in for the framework's family history record (FAMILY_HISTORY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "FAMILY_HISTORY", FriendlyName = "Family History")]
    public class FamilyHistoryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "FAMILY_HISTORY_ID")] public int? FamilyHistoryId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}
