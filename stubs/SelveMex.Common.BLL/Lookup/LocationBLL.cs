// Stand-in for the framework's location record (LOCATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "LOCATION", FriendlyName = "Location")]
    public class LocationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LOCATION_ID", Label = "Location ID")] public int? LocationId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 20, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
