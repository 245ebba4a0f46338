// Stand-in for the framework's ethnicity record (ETHNICITY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "ETHNICITY", FriendlyName = "Ethnicity")]
    public class EthnicityBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ETHNICITY_ID", Label = "Ethnicity ID")] public int? EthnicityId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "CDC_ID", MaxLength = 50, Label = "CDC Id")] public string CdcId { get; set; }
        [PropertyDescription(FieldName = "CDC_ROLLUP_ID", MaxLength = 50, Label = "CDC Rollup Id")] public string CdcRollupId { get; set; }
    }
}
