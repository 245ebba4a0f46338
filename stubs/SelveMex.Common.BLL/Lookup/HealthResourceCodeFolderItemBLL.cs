// Stand-in for the framework's health resource code folder item record (CODE_FOLDER_ITEM rows of TYPE_DISCRIM HealthResourceCodeFolderItemBLL).
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "CODE_FOLDER_ITEM", FriendlyName = "Health Resource Code Folder Item", TypeDiscrim = "HealthResourceCodeFolderItemBLL")]
    public class HealthResourceCodeFolderItemBLL : CodeFolderItemBLL
    {
        [PropertyDescription(FieldName = "HEALTH_RESOURCE_ID")] public int? HealthResourceId { get; set; }
    }
}
