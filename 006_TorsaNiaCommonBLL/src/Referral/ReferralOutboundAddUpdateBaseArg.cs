/*
 * The base of the add and update arguments for an outbound referral. Unlike the radiology and
 * vital arguments, the note id and row version here carry no Required flag. Beside them sits the
 * nullable UpdateEncounterNote flag, so a caller can send a referral without naming a note. All
 * other fields are nullable or strings, so each can be left unset.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;

namespace TorsaNia.Common.BLL.Referral
{
    /// <summary>
    /// What adding and updating an outbound referral share: its fields, its diagnoses, and the note
    /// that is locked when the chart note is to be updated too.
    /// </summary>
    public abstract class ReferralOutboundAddUpdateBaseArg : BaseSimple, IEncounterServiceArgs
    {
        /// <summary>
        /// The attribute gives only a label here; Required is not set on it.
        /// </summary>
        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Update Encounter Note")]
        public bool? UpdateEncounterNote { get; set; }

        /// <summary>
        /// Get-only and created with the argument, so it is never null; callers add to it rather
        /// than replace it.
        /// </summary>
        public List<AddUpdateReferralDiagnosisArg> Diagnoses { get; } = new List<AddUpdateReferralDiagnosisArg>();

        /// <summary>
        /// Dates are nullable. Start and end pairs such as ValidStartDate/ValidEndDate and
        /// RecordStartDate/RecordEndDate are separate fields that this class does not relate to
        /// each other.
        /// </summary>
        public DateTime? DateIssued { get; set; }

        public DateTime? ScheduledApptDate { get; set; }

        public int? ReferredByProvider { get; set; }

        public int? ReferredToProvider { get; set; }

        public string Urgency { get; set; }

        public string Scope { get; set; }

        public string Note { get; set; }

        public ReferralTransport? TransportType { get; set; }

        public DateTime? ValidStartDate { get; set; }

        public DateTime? ValidEndDate { get; set; }

        public int? NumberOfVisits { get; set; }

        public string InsurancePlan { get; set; }

        public string PlanPolicyNumber { get; set; }

        public string ActiveProblems { get; set; }

        public string OtherClinicalData { get; set; }

        public string InjuryType { get; set; }

        public string InjuryDetail { get; set; }

        public DateTime? InjuryDate { get; set; }

        public int? InjuryState { get; set; }

        /// <summary>
        /// The record flags from here to DrugLists, like every bool? in this class, keep an unset
        /// value apart from false.
        /// </summary>
        public bool? ProgressNotes { get; set; }

        public bool? ProblemList { get; set; }

        public bool? XrayCopies { get; set; }

        public bool? RadiologyReports { get; set; }

        public bool? LaboratoryResults { get; set; }

        public bool? DrugLists { get; set; }

        public string OtherRecords { get; set; }

        public DateTime? RecordStartDate { get; set; }

        public DateTime? RecordEndDate { get; set; }

        public bool? CallAfterVisit { get; set; }

        public bool? SendPeriodicReports { get; set; }

        public bool? SendWrittenReport { get; set; }

        public bool? SeeNurseToSchedule { get; set; }

        public bool? ScheduleOwnVisit { get; set; }

        public DateTime? FollowUpDate { get; set; }

        public bool? DeclinedToFollowup { get; set; }

        public bool? KeptAppointment { get; set; }

        public bool? ReceivedResponse { get; set; }

        public bool? FlagForTracking { get; set; }

        public string TrackingComments { get; set; }

        /// <summary>
        /// Active and Restricted are nullable too, so leaving them out differs from sending false.
        /// </summary>
        public bool? Active { get; set; }

        public bool? Restricted { get; set; }
    }
}
