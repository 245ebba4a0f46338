// Stand-in for the framework's immunization route record (IMMUNIZATION_ROUTE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "IMMUNIZATION_ROUTE", FriendlyName = "Immunization Route")]
    public class ImmunizationRouteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_ROUTE_ID", Label = "Immunization Route ID")] public int? ImmunizationRouteId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 30, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 20, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
