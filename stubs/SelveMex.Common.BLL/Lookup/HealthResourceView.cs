// Stand-in for the framework's health resource view (the HEALTH_RESOURCE_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "HEALTH_RESOURCE_VIEW", KeyField = "HEALTH_RESOURCE_ID", FriendlyName = "Health Resource View", DataAudited = false)]
    public class HealthResourceView : EntityBase
    {
        [PropertyDescription(FieldName = "HEALTH_RESOURCE_ID", Label = "HealthResourceId")] public int? HealthResourceId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "FILE_NAME", Label = "FileName")] public string FileName { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
    }
}
