// Stand-in for the framework's lab record (LAB).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "LAB", FriendlyName = "Lab")]
    public partial class LabBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_ID", Label = "Lab ID")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "ROUTE", Label = "Route")] public bool? Route { get; set; }
        [PropertyDescription(FieldName = "STANDING_ORDER", Required = true, Label = "Standing Order")] public bool? StandingOrder { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_ID", Label = "Outsider Provider ID")] public int? OutsideProviderId { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Required = true, Label = "Clinical Code ID")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Required = true, Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 40, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", MaxLength = 40, Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "BILL_STATUS", Required = true, Label = "Bill Status")] public BillStatus? BillStatus { get; set; }
        [PropertyDescription(FieldName = "ORDERING_USER_ID", Required = true, Label = "Ordering User")] public int? OrderingUserId { get; set; }
        [PropertyDescription(FieldName = "TEST_DATE", Required = true, Label = "Order Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "COLLECT_DATE", Label = "Collect Date")] public DateTime? CollectDate { get; set; }
        [PropertyDescription(FieldName = "COLLECTED_BY", MaxLength = 200, Label = "Collect User")] public string CollectedBy { get; set; }
        [PropertyDescription(FieldName = "CERTIFIED_DATE", Label = "Certified Date")] public DateTime? CertifiedDate { get; set; }
        [PropertyDescription(FieldName = "CERTIFIED_BY", MaxLength = 200, Label = "Certified By")] public string CertifiedBy { get; set; }
        [PropertyDescription(FieldName = "SPECIMEN_TYPE", MaxLength = 40, Label = "Lab Specimen Type")] public string SpecimenType { get; set; }
        [PropertyDescription(FieldName = "BODY_SITE", MaxLength = 40, Label = "Lab Body Site")] public string BodySite { get; set; }
        [PropertyDescription(FieldName = "CONTAINER", MaxLength = 40, Label = "Lab Container")] public string Container { get; set; }
        [PropertyDescription(FieldName = "STORAGE", MaxLength = 40, Label = "Lab Storage Type")] public string Storage { get; set; }
        [PropertyDescription(FieldName = "RESULT_STATUS", MaxLength = 1, Label = "Result Status")] public string ResultStatus { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ACCESSION_NUMBER", MaxLength = 40, Label = "Accession Number")] public string AccessionNumber { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_ID", Label = "Ordering Provider")] public int? OrderingProviderId { get; set; }
        [PropertyDescription(FieldName = "PERFORMED_DATE", Label = "Performed Date")] public DateTime? PerformedDate { get; set; }
        [PropertyDescription(FieldName = "PERFORMED_BY", MaxLength = 200, Label = "Performed by User")] public string PerformedBy { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_STATUS", Label = "Interface Status")] public LabInterfaceStatus? InterfaceStatus { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", Label = "Interface ID")] public int? InterfaceId { get; set; }
        [PropertyDescription(FieldName = "REFERENCE_LAB_ADDRESS", MaxLength = 2000, Label = "Reference Lab Address")] public string ReferenceLabAddress { get; set; }
        [PropertyDescription(FieldName = "COLLECTED_LOCATION", MaxLength = 40, Label = "Collected Location")] public string CollectedLocation { get; set; }
        [PropertyDescription(FieldName = "PSC_HOLD", Required = true, Label = "PSC Hold")] public bool? PscHold { get; set; }
        [PropertyDescription(FieldName = "SAMPLE_VOLUME", Label = "Sample Volume")] public decimal? SampleVolume { get; set; }
        [PropertyDescription(FieldName = "FASTING", Label = "Fasting")] public bool? Fasting { get; set; }
        [PropertyDescription(FieldName = "EXTERNAL_SPECIMEN_NUMBER", MaxLength = 2000, Label = "External Specimen Number")] public string ExternalSpecimenNumber { get; set; }
        [PropertyDescription(FieldName = "REQUEST_STATUS", Required = true, Label = "Request Status")] public LabRequestStatus? RequestStatus { get; set; }
        [PropertyDescription(FieldName = "START_DATE", Label = "Start Date")] public DateTime? StartDate { get; set; }
        [PropertyDescription(FieldName = "STOP_DATE", Label = "Stop Date")] public DateTime? StopDate { get; set; }
        [PropertyDescription(FieldName = "FREQUENCY", Label = "Frequency")] public int? Frequency { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Required = true, Label = "Show On Statement")] public bool? ShowOnStatement { get; set; }
        [PropertyDescription(FieldName = "ACTION_GUID", MaxLength = 128, Label = "Action GUID")] public string ActionGuid { get; set; }
        [PropertyDescription(FieldName = "FORM_XML", Label = "Form XML")] public string FormXml { get; set; }
        [PropertyDescription(FieldName = "FRM_ID", Label = "Frm Id")] public int? FrmId { get; set; }
        [PropertyDescription(FieldName = "FORM_DATA")] public string FormData { get; set; }
        public BindingListCachedDelete<LabResultBLL> AllLabResults => Children<LabResultBLL>("LAB_ID");
        public BindingListCachedDelete<LabModifierBLL> AllLabModifiers => Children<LabModifierBLL>("LAB_ID");
    }
}
