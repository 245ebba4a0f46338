// Stand-in for the framework's sport status record (SPORT_STATUS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SPORT_STATUS", FriendlyName = "Sport Status")]
    public class SportStatusBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SPORT_STATUS_ID", Label = "Sport Status ID")] public int? SportStatusId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
