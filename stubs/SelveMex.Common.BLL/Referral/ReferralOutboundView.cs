// Stand-in for the framework's referral outbound view (the REFERRAL_OUTBOUND_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Referral
{
    [ClassDescription(TableName = "REFERRAL_OUTBOUND_VIEW", KeyField = "REFERRAL_OUTBOUND_ID", FriendlyName = "Referral Outbound View", DataAudited = false)]
    public class ReferralOutboundView : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_OUTBOUND_ID", Label = "Referral Outbound Id")] public int? ReferralOutboundId { get; set; }
        [PropertyDescription(FieldName = "MRN", Label = "Mrn")] public string Mrn { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Signoff Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "TO_PROVIDER_DISPLAY_NAME", Label = "To Provider Name")] public string ToProviderDisplayName { get; set; }
        [PropertyDescription(FieldName = "BY_PROVIDER_DISPLAY_NAME", Label = "By Provider Name")] public string ByProviderDisplayName { get; set; }
        [PropertyDescription(FieldName = "SPECIALTY", Label = "Specialty")] public string Specialty { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "DATE_ISSUED", Label = "Date Issued")] public DateTime? DateIssued { get; set; }
        [PropertyDescription(FieldName = "APPT_DATE_TIME", Label = "Appt Date Time")] public DateTime? ApptDateTime { get; set; }
        [PropertyDescription(FieldName = "URGENCY", Label = "Urgency")] public string Urgency { get; set; }
        [PropertyDescription(FieldName = "SCOPE", Label = "Scope")] public string Scope { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "TRANSPORT_TYPE", Label = "Transport Type")] public ReferralTransport? TransportType { get; set; }
        [PropertyDescription(FieldName = "VALID_START_DATE", Label = "Valid Start Date")] public DateTime? ValidStartDate { get; set; }
        [PropertyDescription(FieldName = "VALID_END_DATE", Label = "Valid End Date")] public DateTime? ValidEndDate { get; set; }
        [PropertyDescription(FieldName = "NUMBER_OF_VISITS", Label = "Number Of Visits")] public int? NumberOfVisits { get; set; }
        [PropertyDescription(FieldName = "INSURANCE_PLAN", Label = "Insurance Plan")] public string InsurancePlan { get; set; }
        [PropertyDescription(FieldName = "PLAN_POLICY_NUMBER", Label = "Plan Policy Number")] public string PlanPolicyNumber { get; set; }
        [PropertyDescription(FieldName = "ACTIVE_PROBLEMS", Label = "Active Problems")] public string ActiveProblems { get; set; }
        [PropertyDescription(FieldName = "OTHER_CLINICAL_DATA", Label = "Other Clinical Data")] public string OtherClinicalData { get; set; }
        [PropertyDescription(FieldName = "INJURY_TYPE", Label = "Injury Type")] public string InjuryType { get; set; }
        [PropertyDescription(FieldName = "INJURY_DETAIL", Label = "Injury Detail")] public string InjuryDetail { get; set; }
        [PropertyDescription(FieldName = "INJURY_DATE", Label = "Injury Date")] public DateTime? InjuryDate { get; set; }
        [PropertyDescription(FieldName = "INJURY_STATE", Label = "Injury State")] public int? InjuryState { get; set; }
        [PropertyDescription(FieldName = "INJURY_STATE_ABBREV", Label = "State")] public string InjuryStateAbbrev { get; set; }
        [PropertyDescription(FieldName = "PROGRESS_NOTES", Label = "Progress Notes")] public bool? ProgressNotes { get; set; }
        [PropertyDescription(FieldName = "PROBLEM_LIST", Label = "Problem List")] public bool? ProblemList { get; set; }
        [PropertyDescription(FieldName = "XRAY_COPIES", Label = "Xray Copies")] public bool? XrayCopies { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_REPORTS", Label = "Radiology Reports")] public bool? RadiologyReports { get; set; }
        [PropertyDescription(FieldName = "LABORATORY_RESULTS", Label = "Laboratory Results")] public bool? LaboratoryResults { get; set; }
        [PropertyDescription(FieldName = "OTHER_RECORDS", Label = "Other Records")] public string OtherRecords { get; set; }
        [PropertyDescription(FieldName = "RECORD_START_DATE", Label = "Record Start Date")] public DateTime? RecordStartDate { get; set; }
        [PropertyDescription(FieldName = "RECORD_END_DATE", Label = "Record End Date")] public DateTime? RecordEndDate { get; set; }
        [PropertyDescription(FieldName = "CALL_AFTER_VISIT", Label = "Call After Visit")] public bool? CallAfterVisit { get; set; }
        [PropertyDescription(FieldName = "SEND_PERIODIC_REPORTS", Label = "Send Periodic Reports")] public bool? SendPeriodicReports { get; set; }
        [PropertyDescription(FieldName = "SEND_WRITTEN_REPORT", Label = "Send Written Report")] public bool? SendWrittenReport { get; set; }
        [PropertyDescription(FieldName = "SEE_NURSE_TO_SCHEDULE", Label = "See Nurse To Schedule")] public bool? SeeNurseToSchedule { get; set; }
        [PropertyDescription(FieldName = "SCHEDULE_OWN_VISIT", Label = "Schedule Own Visit")] public bool? ScheduleOwnVisit { get; set; }
        [PropertyDescription(FieldName = "FOLLOW_UP_DATE", Label = "Follow Up Date")] public DateTime? FollowUpDate { get; set; }
        [PropertyDescription(FieldName = "KEPT_APPOINTMENT", Label = "Kept Appointment")] public bool? KeptAppointment { get; set; }
        [PropertyDescription(FieldName = "DECLINED_TO_FOLLOWUP", Label = "Declined To Followup")] public bool? DeclinedToFollowup { get; set; }
        [PropertyDescription(FieldName = "RECEIVED_RESPONSE", Label = "Received Response")] public bool? ReceivedResponse { get; set; }
        [PropertyDescription(FieldName = "FLAG_FOR_TRACKING", Label = "Flag For Tracking")] public bool? FlagForTracking { get; set; }
        [PropertyDescription(FieldName = "DRUG_LISTS", Label = "Drug Lists")] public bool? DrugLists { get; set; }
        [PropertyDescription(FieldName = "TRACKING_COMMENTS", Label = "Tracking Comments")] public string TrackingComments { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_SUMMARY", Label = "Encounter Details")] public string EncounterSummary { get; set; }
        [PropertyDescription(FieldName = "HAS_IMAGES", Label = "Images")] public string HasImages { get; set; }
        [PropertyDescription(FieldName = "GROUP_AND_DISPLAY_NAME", Label = "Outside Provider")] public string GroupAndDisplayName { get; set; }
        [PropertyDescription(FieldName = "NPI", Label = "NPI")] public string Npi { get; set; }
    }
}
