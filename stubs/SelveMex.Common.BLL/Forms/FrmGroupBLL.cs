// Stand-in for the framework's frm group record (FRM_GROUP).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Forms
{
    [ClassDescription(TableName = "FRM_GROUP", FriendlyName = "Frm Group")]
    public class FrmGroupBLL : EntityBase
    {
        [PropertyDescription(FieldName = "FRM_GROUP_ID", Label = "Form Group ID")] public int? FrmGroupId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 50, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "PARENT_FRM_FOLDER_ID", Label = "Parent Folder ID")] public int? ParentFrmFolderId { get; set; }

        /// <summary>The other name callers give the parent folder.</summary>
        public int? ParentFolderId => ParentFrmFolderId;
    }
}
