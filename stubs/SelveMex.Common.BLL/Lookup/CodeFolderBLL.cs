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

        /// <summary>The divisions the folder is kept for; none: every division.</summary>
        public BindingListCachedDelete<CodeFolderDivisionBLL> AllCodeFolderDivisions => Children<CodeFolderDivisionBLL>("CODE_FOLDER_ID");

        public bool ShouldShow(int divisionId) =>
            AllCodeFolderDivisions.Count == 0 || AllCodeFolderDivisions.Exists(d => d.DivisionId == divisionId);
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CODE_FOLDER_DIVISION", FriendlyName = "Code Folder Division")]
    public class CodeFolderDivisionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "CODE_FOLDER_DIVISION_ID")] public int? CodeFolderDivisionId { get; set; }
        [PropertyDescription(FieldName = "CODE_FOLDER_ID")] public int? CodeFolderId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true)] public int? DivisionId { get; set; }
    }
}
