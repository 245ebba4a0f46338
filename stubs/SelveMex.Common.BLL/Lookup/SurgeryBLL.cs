// Stand-in for the framework's surgery record (SURGERY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "SURGERY", FriendlyName = "Surgery")]
    public class SurgeryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SURGERY_ID")] public int? SurgeryId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}
