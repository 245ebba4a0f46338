// Stand-in for the framework's ppd default record (PPD_DEFAULT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PPD_DEFAULT", FriendlyName = "PPD Default")]
    public class PPDDefaultBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PPD_DEFAULT_ID", Label = "PPD Default ID")] public int? PpdDefaultId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_REASON_ID", Label = "Immunization Reason")] public int? ImmunizationReasonId { get; set; }
        [PropertyDescription(FieldName = "DOSE", MaxLength = 20, Label = "Dose")] public string Dose { get; set; }
        [PropertyDescription(FieldName = "UNITS", MaxLength = 30, Label = "Units")] public string Units { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_ROUTE_ID", Label = "Immunization Route")] public int? ImmunizationRouteId { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_SITE_ID", Label = "Immunization Site")] public int? ImmunizationSiteId { get; set; }
        [PropertyDescription(FieldName = "LOT", MaxLength = 40, Label = "Lot")] public string Lot { get; set; }
        [PropertyDescription(FieldName = "MANUFACTURER", MaxLength = 40, Label = "Manufacturer")] public string Manufacturer { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 80, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
