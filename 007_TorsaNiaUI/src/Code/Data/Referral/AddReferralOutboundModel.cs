/*
 * Builds the request for adding an outbound referral from an edited ReferralOutboundModel. The
 * constructor copies the referral fields across and rebuilds its diagnoses as add/update diagnosis
 * entries. When the encounter note is to be updated, it also carries the note's id and row version
 * taken from the encounter.
 */
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Data.Referral
{
    public sealed class AddReferralOutboundModel : AddReferralOutboundModelBase
    {
        public AddReferralOutboundModel() : base()
        {

        }
        /// <summary>
        /// model is dereferenced at once, so it must not be null. encounter is read only when
        /// updateEncounterNote is true, so callers may pass null otherwise.
        /// </summary>
        public AddReferralOutboundModel(ReferralOutboundModel model, bool updateEncounterNote, EncounterModel encounter)
        {
            UpdateEncounterNote = updateEncounterNote;
            EncounterId = model.EncounterId;

            DateIssued = model.DateIssued;
            ScheduledApptDate = model.ScheduledApptDate;

            ReferredByProvider = model.ReferredByProvider;
            ReferredToProvider = model.ReferredToProvider;
            Urgency = model.Urgency;
            Scope = model.Scope;
            Note = model.Note;
            TransportType = model.TransportType;
            ValidStartDate = model.ValidStartDate;
            ValidEndDate = model.ValidEndDate;
            NumberOfVisits = model.NumberOfVisits;
            InsurancePlan = model.InsurancePlan;
            PlanPolicyNumber = model.PlanPolicyNumber;
            ActiveProblems = model.ActiveProblems;
            OtherClinicalData = model.OtherClinicalData;
            InjuryType = model.InjuryType;
            InjuryDetail = model.InjuryDetail;
            InjuryDate = model.InjuryDate;
            InjuryState = model.InjuryState;
            ProgressNotes = model.ProgressNotes;
            ProblemList = model.ProblemList;
            XrayCopies = model.XrayCopies;
            RadiologyReports = model.RadiologyReports;
            LaboratoryResults = model.LaboratoryResults;

            DrugLists = model.DrugLists;
            OtherRecords = model.OtherRecords;
            RecordStartDate = model.RecordStartDate;
            RecordEndDate = model.RecordEndDate;
            CallAfterVisit = model.CallAfterVisit;
            SendPeriodicReports = model.SendPeriodicReports;
            SendWrittenReport = model.SendWrittenReport;
            SeeNurseToSchedule = model.SeeNurseToSchedule;
            ScheduleOwnVisit = model.ScheduleOwnVisit;
            FollowUpDate = model.FollowUpDate;
            DeclinedToFollowup = model.DeclinedToFollowup;
            KeptAppointment = model.KeptAppointment;
            ReceivedResponse = model.ReceivedResponse;
            FlagForTracking = model.FlagForTracking;
            TrackingComments = model.TrackingComments;
            Active = model.Active;
            Restricted = model.Restricted;
            // Each diagnosis keeps only its code id and sequence. When model.Diagnoses is null,
            // Diagnoses keeps whatever value the base class gives it.
            if (model.Diagnoses != null)
            {
                Diagnoses = model.Diagnoses.
                    Select(d => new AddUpdateReferralDiagnosisModel
                    {
                        DiagnosticCodeId = d.DiagnosticCodeId,
                        Sequence = d.Sequence
                    })
                    .ToList();
            }

            // The note's id and row version go out only with a note update. Here encounter must be
            // non-null, or reading it throws NullReferenceException.
            if (updateEncounterNote)
            {
                EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
                EncounterNoteId = encounter.EncounterNoteId;
            }
        }
    }
}
