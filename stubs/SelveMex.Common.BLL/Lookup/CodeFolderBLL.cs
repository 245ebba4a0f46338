// Stand-in for the framework's code folder record (CODE_FOLDER).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CODE_FOLDER", FriendlyName = "Code Folder")]
    public class CodeFolderBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CODE_FOLDER_ID", Label = "Code Folder ID")] public int? CodeFolderId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 60, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "FOLDER_TYPE", Required = true, Label = "Code Folder Type")] public CodeFolderType? FolderType { get; set; }
        [PropertyDescription(FieldName = "DEFAULT_TO_OPEN", Required = true, Label = "Default To Open")] public bool? DefaultToOpen { get; set; }
        public BindingListCachedDelete<CodeFolderItemBLL> AllCodeFolderItems => Children<CodeFolderItemBLL>("CODE_FOLDER_ID");
    }
}
