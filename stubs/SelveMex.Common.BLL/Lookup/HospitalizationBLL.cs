// Stand-in for the framework's hospitalization record (HOSPITALIZATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "HOSPITALIZATION", FriendlyName = "Hospitalization")]
    public class HospitalizationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "HOSPITALIZATION_ID")] public int? HospitalizationId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}
