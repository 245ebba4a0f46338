// Stand-in for the framework's collected location record (COLLECTED_LOCATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "COLLECTED_LOCATION", FriendlyName = "Collected Location")]
    public class CollectedLocationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "COLLECTED_LOCATION_ID", Label = "Collected Location ID")] public int? CollectedLocationId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 40, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
