// Stand-in for the framework's radiology record (RADIOLOGY).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "RADIOLOGY", FriendlyName = "Radiology")]
    public partial class RadiologyBLL : EntityBase
    {
        [PropertyDescription(FieldName = "RADIOLOGY_ID", Label = "Radiology ID")] public int? RadiologyId { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_DATE", Label = "Date Completed")] public DateTime? CompletedDate { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Required = true, Label = "Clinical Code")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Required = true, Label = "Encounter")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 40, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", MaxLength = 40, Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "BILL_STATUS", Required = true, Label = "Bill Status")] public BillStatus? BillStatus { get; set; }
        [PropertyDescription(FieldName = "ORDERING_USER_ID", Required = true, Label = "Ordered By")] public int? OrderingUserId { get; set; }
        [PropertyDescription(FieldName = "OUTSIDE_PROVIDER_ID", Label = "Outside Provider")] public int? OutsideProviderId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_ID", Label = "Ordering Provider")] public int? OrderingProviderId { get; set; }
        [PropertyDescription(FieldName = "REQUEST_STATUS", Required = true, Label = "Request Status")] public RadRequestStatus? RequestStatus { get; set; }
        [PropertyDescription(FieldName = "TEST_DATE", Required = true, Label = "Test Date")] public DateTime? TestDate { get; set; }
        [PropertyDescription(FieldName = "PREGNANCY_STATUS_DESC", MaxLength = 200, Label = "Pregnancy Status")] public string PregnancyStatusDesc { get; set; }
        [PropertyDescription(FieldName = "PREGNANCY_STATUS", Label = "Pregnancy Status")] public PregnancyStatus? PregnancyStatus { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGIST", MaxLength = 200, Label = "Radiologist")] public string Radiologist { get; set; }
        [PropertyDescription(FieldName = "COMPLETED_BY", MaxLength = 200, Label = "Completed By")] public string CompletedBy { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Required = true, Label = "Show On Statement")] public bool? ShowOnStatement { get; set; }
        [PropertyDescription(FieldName = "ACTION_GUID", MaxLength = 128, Label = "Action GUID")] public string ActionGuid { get; set; }
        [PropertyDescription(FieldName = "INTERFACE_ID", Label = "Interface ID")] public int? InterfaceId { get; set; }
        public BindingListCachedDelete<RadiologyResultBLL> AllRadiologyResults => Children<RadiologyResultBLL>("RADIOLOGY_ID");
    }
}
