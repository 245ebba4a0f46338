// Stand-in for the framework's residence status record (RESIDENCE_STATUS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "RESIDENCE_STATUS", FriendlyName = "Residence Status")]
    public class ResidenceStatusBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RESIDENCE_STATUS_ID", Label = "Residence Status ID")] public int? ResidenceStatusId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 30, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
