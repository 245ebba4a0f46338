// Stand-in for the framework's social history record (SOCIAL_HISTORY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SOCIAL_HISTORY", FriendlyName = "Social History")]
    public class SocialHistoryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SOCIAL_HISTORY_ID")] public int? SocialHistoryId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}
