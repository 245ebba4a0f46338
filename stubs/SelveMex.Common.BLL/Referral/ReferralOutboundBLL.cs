// Stand-in for the framework's referral outbound record (REFERRAL_OUTBOUND).
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Referral
{
    [ClassDescription(TableName = "REFERRAL_OUTBOUND", FriendlyName = "Referral Outbound")]
    public partial class ReferralOutboundBLL : EntityBase
    {
        [PropertyDescription(FieldName = "REFERRAL_OUTBOUND_ID", Label = "Outbound Referral ID")] public int? ReferralOutboundId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Required = true, Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "DATE_ISSUED", Required = true, Label = "Date Issued")] public DateTime? DateIssued { get; set; }
        [PropertyDescription(FieldName = "SCHEDULED_APPT_DATE", Label = "Scheduled Appointment Date")] public DateTime? ScheduledApptDate { get; set; }
        [PropertyDescription(FieldName = "REFERRED_BY_PROVIDER", Required = true, Label = "Referred By")] public int? ReferredByProvider { get; set; }
        [PropertyDescription(FieldName = "REFERRED_TO_PROVIDER", Required = true, Label = "Referred To")] public int? ReferredToProvider { get; set; }
        [PropertyDescription(FieldName = "URGENCY", MaxLength = 200, Label = "Urgency")] public string Urgency { get; set; }
        [PropertyDescription(FieldName = "SCOPE", MaxLength = 200, Label = "Scope")] public string Scope { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "TRANSPORT_TYPE", Label = "Transport Type")] public ReferralTransport? TransportType { get; set; }
        [PropertyDescription(FieldName = "VALID_START_DATE", Label = "Valid Start Date")] public DateTime? ValidStartDate { get; set; }
        [PropertyDescription(FieldName = "VALID_END_DATE", Label = "Valid End Date")] public DateTime? ValidEndDate { get; set; }
        [PropertyDescription(FieldName = "NUMBER_OF_VISITS", Label = "# of Visits")] public int? NumberOfVisits { get; set; }
        [PropertyDescription(FieldName = "INSURANCE_PLAN", MaxLength = 2000, Label = "Patient Plan")] public string InsurancePlan { get; set; }
        [PropertyDescription(FieldName = "PLAN_POLICY_NUMBER", MaxLength = 40, Label = "Policy Number")] public string PlanPolicyNumber { get; set; }
        [PropertyDescription(FieldName = "ACTIVE_PROBLEMS", MaxLength = 2000, Label = "Active Problems")] public string ActiveProblems { get; set; }
        [PropertyDescription(FieldName = "OTHER_CLINICAL_DATA", MaxLength = 2000, Label = "Other Clinical Data")] public string OtherClinicalData { get; set; }
        [PropertyDescription(FieldName = "INJURY_TYPE", MaxLength = 200, Label = "Injury Type")] public string InjuryType { get; set; }
        [PropertyDescription(FieldName = "INJURY_DETAIL", Label = "Injury Detail")] public string InjuryDetail { get; set; }
        [PropertyDescription(FieldName = "INJURY_DATE", Label = "Injury Date")] public DateTime? InjuryDate { get; set; }
        [PropertyDescription(FieldName = "INJURY_STATE", Label = "Injury State")] public int? InjuryState { get; set; }
        [PropertyDescription(FieldName = "PROGRESS_NOTES", Required = true, Label = "Progress Notes")] public bool? ProgressNotes { get; set; }
        [PropertyDescription(FieldName = "PROBLEM_LIST", Required = true, Label = "Problem List")] public bool? ProblemList { get; set; }
        [PropertyDescription(FieldName = "XRAY_COPIES", Required = true, Label = "Xray Copies")] public bool? XrayCopies { get; set; }
        [PropertyDescription(FieldName = "RADIOLOGY_REPORTS", Required = true, Label = "Radiology Reports")] public bool? RadiologyReports { get; set; }
        [PropertyDescription(FieldName = "LABORATORY_RESULTS", Required = true, Label = "Laboratory Results")] public bool? LaboratoryResults { get; set; }
        [PropertyDescription(FieldName = "DRUG_LISTS", Required = true, Label = "Drug Lists")] public bool? DrugLists { get; set; }
        [PropertyDescription(FieldName = "OTHER_RECORDS", Label = "Other Records")] public string OtherRecords { get; set; }
        [PropertyDescription(FieldName = "RECORD_START_DATE", Label = "Record Start Date")] public DateTime? RecordStartDate { get; set; }
        [PropertyDescription(FieldName = "RECORD_END_DATE", Label = "Record End Date")] public DateTime? RecordEndDate { get; set; }
        [PropertyDescription(FieldName = "CALL_AFTER_VISIT", Required = true, Label = "Call After Visit")] public bool? CallAfterVisit { get; set; }
        [PropertyDescription(FieldName = "SEND_PERIODIC_REPORTS", Required = true, Label = "Send Periodic Reports")] public bool? SendPeriodicReports { get; set; }
        [PropertyDescription(FieldName = "SEND_WRITTEN_REPORT", Required = true, Label = "Send Written Report")] public bool? SendWrittenReport { get; set; }
        [PropertyDescription(FieldName = "SEE_NURSE_TO_SCHEDULE", Required = true, Label = "See Nurse to Schedule")] public bool? SeeNurseToSchedule { get; set; }
        [PropertyDescription(FieldName = "SCHEDULE_OWN_VISIT", Required = true, Label = "Schedule Own Visit")] public bool? ScheduleOwnVisit { get; set; }
        [PropertyDescription(FieldName = "FOLLOW_UP_DATE", Label = "Follow Up Date")] public DateTime? FollowUpDate { get; set; }
        [PropertyDescription(FieldName = "DECLINED_TO_FOLLOWUP", Required = true, Label = "Declined to Followup")] public bool? DeclinedToFollowup { get; set; }
        [PropertyDescription(FieldName = "KEPT_APPOINTMENT", Label = "Kept Appointment")] public bool? KeptAppointment { get; set; }
        [PropertyDescription(FieldName = "RECEIVED_RESPONSE", Label = "Received Response")] public bool? ReceivedResponse { get; set; }
        [PropertyDescription(FieldName = "FLAG_FOR_TRACKING", Required = true, Label = "Flag for Tracking")] public bool? FlagForTracking { get; set; }
        [PropertyDescription(FieldName = "TRACKING_COMMENTS", Label = "Tracking Comments")] public string TrackingComments { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        public BindingListCachedDelete<ReferralDiagnosisBLL> AllReferralDiagnoses => Children<ReferralDiagnosisBLL>("REFERRAL_OUTBOUND_ID");
    }
}
