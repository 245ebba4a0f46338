// Stand-in for the framework's dravivel user view (the DRAVIVEL_USER_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.User
{
    [ClassDescription(TableName = "DRAVIVEL_USER_VIEW", KeyField = "DRAVIVEL_USER_ID", FriendlyName = "Dravivel User View", DataAudited = false)]
    public class DravivelUserView : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Label = "Dravivel User Id")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "FIRST_NAME", Label = "First Name")] public string FirstName { get; set; }
        [PropertyDescription(FieldName = "LAST_NAME", Label = "Last Name")] public string LastName { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Display Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "USER_NAME", Label = "User Name")] public string UserName { get; set; }
        [PropertyDescription(FieldName = "DIVISION", Label = "Division")] public string Division { get; set; }
        [PropertyDescription(FieldName = "SITE", Label = "Site")] public string Site { get; set; }
        [PropertyDescription(FieldName = "ROLE", Label = "Role")] public string Role { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "IS_PROVIDER", Label = "Is Provider")] public bool? IsProvider { get; set; }
        [PropertyDescription(FieldName = "IS_ADMINISTRATOR", Label = "Is Administrator")] public bool? IsAdministrator { get; set; }
    }
}
