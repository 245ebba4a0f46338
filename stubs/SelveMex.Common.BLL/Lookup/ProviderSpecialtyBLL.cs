// Stand-in for the framework's provider specialty record (PROVIDER_SPECIALTY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PROVIDER_SPECIALTY", FriendlyName = "Provider Specialty")]
    public class ProviderSpecialtyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROVIDER_SPECIALTY_ID", Label = "Provider Specialty ID")] public int? ProviderSpecialtyId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 100, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 20, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
