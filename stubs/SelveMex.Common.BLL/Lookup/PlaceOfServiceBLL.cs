// Stand-in for the framework's place of service record (PLACE_OF_SERVICE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PLACE_OF_SERVICE", FriendlyName = "Place Of Service")]
    public class PlaceOfServiceBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PLACE_OF_SERVICE_ID", Label = "Place of Service ID")] public int? PlaceOfServiceId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 5, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 50, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", MaxLength = 700, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
