// Stand-in for the framework's obgyn record (OBGYN).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "OBGYN", FriendlyName = "Obgyn")]
    public class ObgynBLL : EntityBase
    {
        [PropertyDescription(FieldName = "OBGYN_ID")] public int? ObgynId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}
