// Stand-in for the framework's immunization record (IMMUNIZATION).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "IMMUNIZATION", FriendlyName = "Immunization")]
    public partial class ImmunizationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "IMMUNIZATION_ID", Label = "Immunization ID")] public int? ImmunizationId { get; set; }
        [PropertyDescription(FieldName = "ON_SITE", Label = "On-Site")] public bool? OnSite { get; set; }
        [PropertyDescription(FieldName = "ON_SITE_DISPLAY", Label = "On-Site")] public string OnSiteDisplay { get; set; }
        [PropertyDescription(FieldName = "CUSTOM_VACCINE_TYPE_ID", Label = "CUSTOM_VACCINATION_TYPE")] public int? CustomVaccineTypeId { get; set; }
        [PropertyDescription(FieldName = "VACCINE_TYPE", Label = "Vaccine Type")] public ImmVaccineType? VaccineType { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Label = "Clinical Code")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 40, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", MaxLength = 40, Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "BILL_STATUS", Label = "Bill Status")] public BillStatus? BillStatus { get; set; }
        [PropertyDescription(FieldName = "ORDERING_USER_ID", Label = "Ordering User")] public int? OrderingUserId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "REASON", MaxLength = 30, Label = "Reason")] public string Reason { get; set; }
        [PropertyDescription(FieldName = "ROUTE", MaxLength = 30, Label = "Route")] public string Route { get; set; }
        [PropertyDescription(FieldName = "SITE", MaxLength = 30, Label = "Site")] public string Site { get; set; }
        [PropertyDescription(FieldName = "DOSE", MaxLength = 20, Label = "Dose")] public string Dose { get; set; }
        [PropertyDescription(FieldName = "MANUFACTURER", MaxLength = 40, Label = "Manufacturer")] public string Manufacturer { get; set; }
        [PropertyDescription(FieldName = "LOT", MaxLength = 40, Label = "Lot")] public string Lot { get; set; }
        [PropertyDescription(FieldName = "EXPIRATION_DATE", Label = "Expiration Date")] public DateTime? ExpirationDate { get; set; }
        [PropertyDescription(FieldName = "VIS_PROVIDED", Label = "VIS Provided")] public bool? VisProvided { get; set; }
        [PropertyDescription(FieldName = "VIS_DATE", Label = "VIS Date")] public DateTime? VisDate { get; set; }
        [PropertyDescription(FieldName = "IMMUNIZATION_DATE", Required = true, Label = "Immunization Date")] public DateTime? ImmunizationDate { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Label = "Show On Statement")] public bool? ShowOnStatement { get; set; }
        [PropertyDescription(FieldName = "INCLUDE_IN_COMPLIANCE_CHECK", Required = true, Label = "Include In Compliance Check")] public bool? IncludeInComplianceCheck { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_DATE", Label = "Completed Date")] public DateTime? CompletedDate { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_BY", Label = "Completed By")] public int? CompletedBy { get; set; }
        [PropertyDescription(FieldName = "ACTION_GUID", MaxLength = 128, Label = "Action GUID")] public string ActionGuid { get; set; }
        [PropertyDescription(FieldName = "NDC_CODE", MaxLength = 50, Label = "NDC Code")] public string NdcCode { get; set; }
        [PropertyDescription(FieldName = "REGISTRY_SENT_DATE", Label = "Registry Sent Date")] public DateTime? RegistrySentDate { get; set; }
        [PropertyDescription(FieldName = "INCLUDED_IN_LOCAL_INVENTORY", Label = "Included in local inventory")] public bool? IncludedInLocalInventory { get; set; }
        [PropertyDescription(FieldName = "UNITS", MaxLength = 30, Label = "Units")] public string Units { get; set; }
        [PropertyDescription(FieldName = "VERIFIED", Label = "Verified")] public bool? Verified { get; set; }
        [PropertyDescription(FieldName = "DOSE_NUMBER", Label = "Dose Number")] public int? DoseNumber { get; set; }
        [PropertyDescription(FieldName = "SERIES_COMPLETE", Label = "Series Complete")] public bool? SeriesComplete { get; set; }
        [PropertyDescription(FieldName = "WHITEBOARD_STATUS", Label = "Whiteboard Status")] public WhiteboardStatus? WhiteboardStatus { get; set; }
        public BindingListCachedDelete<ImmunizationModifierBLL> AllImmunizationModifiers => Children<ImmunizationModifierBLL>("IMMUNIZATION_ID");
    }
}
