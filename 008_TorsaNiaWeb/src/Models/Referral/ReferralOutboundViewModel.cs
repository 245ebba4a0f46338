/*
 * Exposes one outbound referral row to the web layer. It covers patient and encounter links,
 * provider names, scheduling, insurance, injury details, requested records and follow-up tracking.
 * The parameterless constructor supports binding and serialization, and the view-taking
 * constructor fills every property through Mapper.MapAll in the ToModel direction. The many
 * nullable booleans keep an unset value apart from an explicit false. PropertyDescription labels
 * describe most members for generated client code, but PatientGender and EncounterProviderId carry
 * no such attribute.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace TorsaNia.Web.Models.Referral
{
    [TypeScriptCodeGen]
    public class ReferralOutboundViewModel : ModelBase
    {
        /// <summary>
        /// Leaves every property at its default, which is null for all of them given their nullable
        /// or reference types.
        /// </summary>
        public ReferralOutboundViewModel() { }

        public ReferralOutboundViewModel(ReferralOutboundView view)
        {
            // All values come from Mapper.MapAll; this constructor sets no property itself.
            Mapper.MapAll(this, view, MapDirection.ToModel);
        }

        [PropertyDescription(Label = "Mrn")]
        public string Mrn { get; set; }

        [PropertyDescription(Label = "Signoff Status", Hint = "Information regarding the status of the signoff/cosign if any.", Description = "Information regarding the status of the signoff/cosign if any.")]
        public string SignOffStatus { get; set; }

        [PropertyDescription(Label = "Referral Outbound Id")]
        public int? ReferralOutboundId { get; set; }

        [PropertyDescription(Label = "To Provider Name")]
        public string ToProviderDisplayName { get; set; }

        [PropertyDescription(Label = "By Provider Name")]
        public string ByProviderDisplayName { get; set; }

        [PropertyDescription(Label = "Specialty")]
        public string Specialty { get; set; }

        [PropertyDescription(Label = "Active")]
        public bool? Active { get; set; }

        [PropertyDescription(Label = "Division Id")]
        public int? DivisionId { get; set; }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Encounter Id")]
        public int? EncounterId { get; set; }

        /// <summary>
        /// Has no PropertyDescription, unlike the labelled members around it, so that attribute
        /// supplies no label or hint for it.
        /// </summary>
        public Gender? PatientGender { get; set; }

        [PropertyDescription(Label = "Date Issued")]
        public DateTime? DateIssued { get; set; }

        [PropertyDescription(Label = "Appt Date Time")]
        public DateTime? ApptDateTime { get; set; }

        [PropertyDescription(Label = "Urgency")]
        public string Urgency { get; set; }

        [PropertyDescription(Label = "Scope")]
        public string Scope { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        /// <summary>
        /// A nullable enum, so a referral with no transport choice holds null rather than the
        /// enum's zero member.
        /// </summary>
        [PropertyDescription(Label = "Transport Type")]
        public ReferralTransport? TransportType { get; set; }

        [PropertyDescription(Label = "Valid Start Date")]
        public DateTime? ValidStartDate { get; set; }

        [PropertyDescription(Label = "Valid End Date")]
        public DateTime? ValidEndDate { get; set; }

        [PropertyDescription(Label = "Number Of Visits")]
        public int? NumberOfVisits { get; set; }

        [PropertyDescription(Label = "Insurance Plan")]
        public string InsurancePlan { get; set; }

        [PropertyDescription(Label = "Plan Policy Number")]
        public string PlanPolicyNumber { get; set; }

        [PropertyDescription(Label = "Active Problems")]
        public string ActiveProblems { get; set; }

        [PropertyDescription(Label = "Other Clinical Data")]
        public string OtherClinicalData { get; set; }

        [PropertyDescription(Label = "Injury Type")]
        public string InjuryType { get; set; }

        [PropertyDescription(Label = "Injury Detail")]
        public string InjuryDetail { get; set; }

        [PropertyDescription(Label = "Injury Date")]
        public DateTime? InjuryDate { get; set; }

        /// <summary>
        /// A numeric state key; InjuryStateAbbrev below holds a text abbreviation under the shorter
        /// label State.
        /// </summary>
        [PropertyDescription(Label = "Injury State")]
        public int? InjuryState { get; set; }

        [PropertyDescription(Label = "State")]
        public string InjuryStateAbbrev { get; set; }

        /// <summary>
        /// This and the record flags below can each be true, false or null, and null stays distinct
        /// from an explicit false.
        /// </summary>
        [PropertyDescription(Label = "Progress Notes")]
        public bool? ProgressNotes { get; set; }

        [PropertyDescription(Label = "Problem List")]
        public bool? ProblemList { get; set; }

        [PropertyDescription(Label = "Xray Copies")]
        public bool? XrayCopies { get; set; }

        [PropertyDescription(Label = "Radiology Reports")]
        public bool? RadiologyReports { get; set; }

        [PropertyDescription(Label = "Laboratory Results")]
        public bool? LaboratoryResults { get; set; }

        [PropertyDescription(Label = "Other Records")]
        public string OtherRecords { get; set; }

        [PropertyDescription(Label = "Record Start Date")]
        public DateTime? RecordStartDate { get; set; }

        [PropertyDescription(Label = "Record End Date")]
        public DateTime? RecordEndDate { get; set; }

        /// <summary>
        /// The follow-up option flags below are nullable too, so an unanswered option stays null
        /// instead of reading as false.
        /// </summary>
        [PropertyDescription(Label = "Call After Visit")]
        public bool? CallAfterVisit { get; set; }

        [PropertyDescription(Label = "Send Periodic Reports")]
        public bool? SendPeriodicReports { get; set; }

        [PropertyDescription(Label = "Send Written Report")]
        public bool? SendWrittenReport { get; set; }

        [PropertyDescription(Label = "See Nurse To Schedule")]
        public bool? SeeNurseToSchedule { get; set; }

        [PropertyDescription(Label = "Schedule Own Visit")]
        public bool? ScheduleOwnVisit { get; set; }

        [PropertyDescription(Label = "Follow Up Date")]
        public DateTime? FollowUpDate { get; set; }

        /// <summary>
        /// These tracking outcome flags also keep null apart from false.
        /// </summary>
        [PropertyDescription(Label = "Kept Appointment")]
        public bool? KeptAppointment { get; set; }

        [PropertyDescription(Label = "Declined To Followup")]
        public bool? DeclinedToFollowup { get; set; }

        [PropertyDescription(Label = "Received Response")]
        public bool? ReceivedResponse { get; set; }

        [PropertyDescription(Label = "Flag For Tracking")]
        public bool? FlagForTracking { get; set; }

        [PropertyDescription(Label = "Drug Lists")]
        public bool? DrugLists { get; set; }

        [PropertyDescription(Label = "Tracking Comments")]
        public string TrackingComments { get; set; }

        [PropertyDescription(Label = "Encounter Details", Hint = "Encounter Details")]
        public string EncounterSummary { get; set; }

        /// <summary>
        /// Held as text, not bool, in the same way as HasImages on the inbound model.
        /// </summary>
        [PropertyDescription(Label = "Images", Hint = "Whether the Outbound Referral has images")]
        public string HasImages { get; set; }

        /// <summary>
        /// An unlabelled encounter provider key; without PropertyDescription it gets no label or
        /// hint from that attribute.
        /// </summary>
        public int? EncounterProviderId { get; set; }

        /// <summary>
        /// Carries the same Outside Provider label, hint, Required flag and MaxLength 9 as
        /// GroupAndDisplayName on the inbound model.
        /// </summary>
        [PropertyDescription(Label = "Outside Provider", Hint = "The Provider that referred the patient to be seen.", Description = "The Provider that referred the patient to be seen.", Required = true, Scale = 0, MaxLength = 9, Reportable = true)]
        public string GroupAndDisplayName { get; set; }

        /// <summary>
        /// Kept as a string, so the identifier is not treated as a number.
        /// </summary>
        [PropertyDescription(Label = "NPI", Hint = "Outside Provider National Provider Identification Number.")]
        public string Npi { get; set; }
    }
}
