// Stand-in for the framework's outside med code folder item record (CODE_FOLDER_ITEM rows of TYPE_DISCRIM OutsideMedCodeFolderItemBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CODE_FOLDER_ITEM", FriendlyName = "Outside Med Code Folder Item", TypeDiscrim = "OutsideMedCodeFolderItemBLL")]
    public class OutsideMedCodeFolderItemBLL : CodeFolderItemBLL
    {
        [PropertyDescription(FieldName = "MEDID")] public int? Medid { get; set; }
    }
}
