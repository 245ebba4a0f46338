// Stand-in for the framework's dravivel role record (DRAVIVEL_ROLE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Role
{
    [ClassDescription(TableName = "DRAVIVEL_ROLE", FriendlyName = "Dravivel Role")]
    public class DravivelRoleBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_ROLE_ID", Label = "Dravivel Role ID")] public int? DravivelRoleId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
