// Stand-in for the framework's in house med code folder item record (CODE_FOLDER_ITEM rows of TYPE_DISCRIM InHouseMedCodeFolderItemBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CODE_FOLDER_ITEM", FriendlyName = "In House Med Code Folder Item", TypeDiscrim = "InHouseMedCodeFolderItemBLL")]
    public class InHouseMedCodeFolderItemBLL : CodeFolderItemBLL
    {
        [PropertyDescription(FieldName = "MEDID")] public int? Medid { get; set; }
    }
}
