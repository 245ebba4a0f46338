// Stand-in for the framework's trauma record (TRAUMA).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "TRAUMA", FriendlyName = "Trauma")]
    public class TraumaBLL : EntityBase
    {
        [PropertyDescription(FieldName = "TRAUMA_ID")] public int? TraumaId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}
