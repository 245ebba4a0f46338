// Stand-in for the framework's pregnancy status record (PREGNANCY_STATUS).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PREGNANCY_STATUS", FriendlyName = "Pregnancy Status")]
    public class PregnancyStatusBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PREGNANCY_STATUS_ID", Label = "Pregnancy Status ID")] public int? PregnancyStatusId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 200, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "PREGNANCY_STATUS", Required = true, Label = "Pregnancy Status")] public PregnancyStatus? PregnancyStatus { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
