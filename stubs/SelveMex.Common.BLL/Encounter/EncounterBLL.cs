// Stand-in for the framework's encounter record (ENCOUNTER).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.Immunization;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER", FriendlyName = "Encounter")]
    public partial class EncounterBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "LOCKED", Required = true, Label = "Locked")] public bool? Locked { get; set; }
        [PropertyDescription(FieldName = "FINALIZED", Required = true, Label = "Finalized")] public bool? Finalized { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_LENGTH", Label = "Encounter Length")] public int? EncounterLength { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_ID", Label = "Provider")] public int? ProviderId { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_ID", Label = "Appointment ID")] public int? AppointmentId { get; set; }
        [PropertyDescription(FieldName = "PUBLISHED_TO_PORTAL", Label = "Published to Portal")] public bool? PublishedToPortal { get; set; }
        [PropertyDescription(FieldName = "APPOINTMENT_INFO", Label = "Appointment")] public string AppointmentInfo { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_TAG_ID", Label = "Encounter Tag Id")] public int? EncounterTagId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_TAG_NAME", Label = "Encounter Tag")] public string EncounterTagName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_TYPE", Required = true, Label = "Encounter Type")] public EncounterType? EncounterType { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Required = true, Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "PROVIDER_OF_RECORD_ID", Label = "Provider of Record")] public int? ProviderOfRecordId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Required = true, Label = "Division")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "REASON_FOR_ENCOUNTER", Label = "Reason for Encounter")] public string ReasonForEncounter { get; set; }
        [PropertyDescription(FieldName = "PATIENT_PLAN_ID", Label = "Patient Plan")] public int? PatientPlanId { get; set; }
        [PropertyDescription(FieldName = "CODE_COMPLETE", Required = true, Label = "Code Complete")] public bool? CodeComplete { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "CHART_TEMPLATE_ID", Required = true, Label = "Template")] public int? ChartTemplateId { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "EXTERNAL_ID", MaxLength = 50, Label = "External ID")] public string ExternalId { get; set; }
        [PropertyDescription(FieldName = "DO_NOT_PUBLISH_REASON", MaxLength = 250, Label = "Do Not Publish Reason")] public string DoNotPublishReason { get; set; }
        public BindingListCachedDelete<EncounterFormBLL> AllEncounterForms => Children<EncounterFormBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<EncounterPatientHealthBLL> AllEncounterPatientHealthDocs => Children<EncounterPatientHealthBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<ProcedureBLL> AllProcedures => Children<ProcedureBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<DiagnosisBLL> AllDiagnoses => Children<DiagnosisBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<EncounterNoteBLL> AllNotes => Children<EncounterNoteBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<EncounterPpdInfoBLL> AllPPDInfos => Children<EncounterPpdInfoBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<MedicationBLL> AllMedications => Children<MedicationBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<ImmunizationBLL> AllImmunizations => Children<ImmunizationBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<ReferralOutboundBLL> AllOutboundReferrals => Children<ReferralOutboundBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<LabBLL> AllLabs => Children<LabBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<RadiologyBLL> AllRadiologyOrders => Children<RadiologyBLL>("ENCOUNTER_ID");
        public BindingListCachedDelete<EncounterInjuryBLL> AllEncounterInjuries => Children<EncounterInjuryBLL>("ENCOUNTER_ID");
    }
}
