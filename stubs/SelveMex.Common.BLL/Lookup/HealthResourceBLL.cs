// Stand-in for the framework's health resource record (HEALTH_RESOURCE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "HEALTH_RESOURCE", FriendlyName = "Health Resource")]
    public class HealthResourceBLL : EntityBase
    {
        [PropertyDescription(FieldName = "HEALTH_RESOURCE_ID", Label = "Health Resource ID")] public int? HealthResourceId { get; set; }
        [PropertyDescription(FieldName = "CODE_FOLDER_NAME", Label = "Folder")] public string CodeFolderName { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 255, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CONTENTS", Required = true, Label = "Contents")] public byte[] Contents { get; set; }
        [PropertyDescription(FieldName = "FILE_NAME", Required = true, MaxLength = 255, Label = "File Name")] public string FileName { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
