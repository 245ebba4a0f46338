/*
 * Request model for creating an outbound referral tied to an encounter. It inherits the shared
 * add/update referral fields and adds only the required EncounterId. ToUpdateArg copies those
 * fields by name into an AddReferralOutboundArg, then rebuilds the diagnosis list as fresh
 * argument objects that carry just the code id and sequence.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using TorsaNia.Common.BLL.Referral;

namespace TorsaNia.Web.Models.Referral
{
    [TypeScriptCodeGen]
    public class AddReferralOutboundModel : ReferralOutboundAddUpdateBaseModel
    {
        /// <summary>
        /// Declared nullable with Required set, so a request that omits it leaves the value null
        /// rather than reading it as encounter 0; the limit is nine digits with no decimal places.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Encounter ID", Hint = "The Encounter that the Outbound Referral is associated with.", Required = true, Scale = 0)]
        public int? EncounterId { get; set; }

        /// <summary>
        /// Builds the business-layer argument by copying each property of the same name; a field
        /// added to the base model reaches the argument only if it is also listed in this
        /// initializer.
        /// </summary>
        public AddReferralOutboundArg ToUpdateArg()
        {
            var arg = new AddReferralOutboundArg
            {
                EncounterId = EncounterId,
                UpdateEncounterNote = UpdateEncounterNote,
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                DateIssued = DateIssued,
                ScheduledApptDate = ScheduledApptDate,
                ReferredByProvider = ReferredByProvider,
                ReferredToProvider = ReferredToProvider,
                Urgency = Urgency,
                Scope = Scope,
                Note = Note,
                TransportType = TransportType,
                ValidStartDate = ValidStartDate,
                ValidEndDate = ValidEndDate,
                NumberOfVisits = NumberOfVisits,
                InsurancePlan = InsurancePlan,
                PlanPolicyNumber = PlanPolicyNumber,
                ActiveProblems = ActiveProblems,
                OtherClinicalData = OtherClinicalData,
                InjuryType = InjuryType,
                InjuryDetail = InjuryDetail,
                InjuryDate = InjuryDate,
                InjuryState = InjuryState,
                ProgressNotes = ProgressNotes,
                ProblemList = ProblemList,
                XrayCopies = XrayCopies,
                RadiologyReports = RadiologyReports,
                LaboratoryResults = LaboratoryResults,
                DrugLists = DrugLists,
                OtherRecords = OtherRecords,
                RecordStartDate = RecordStartDate,
                RecordEndDate = RecordEndDate,
                CallAfterVisit = CallAfterVisit,
                SendPeriodicReports = SendPeriodicReports,
                SendWrittenReport = SendWrittenReport,
                SeeNurseToSchedule = SeeNurseToSchedule,
                ScheduleOwnVisit = ScheduleOwnVisit,
                FollowUpDate = FollowUpDate,
                DeclinedToFollowup = DeclinedToFollowup,
                KeptAppointment = KeptAppointment,
                ReceivedResponse = ReceivedResponse,
                FlagForTracking = FlagForTracking,
                TrackingComments = TrackingComments,
                Active = Active,
                Restricted = Restricted
            };

            // Add is called on arg.Diagnoses directly, so that list must already exist once the
            // argument is constructed, and this model's Diagnoses must be non-null. An empty list
            // yields an argument with no diagnoses. Each entry becomes a new object holding only
            // the code id and sequence, so the argument shares no diagnosis objects with the
            // model.
            foreach (var dx in this.Diagnoses)
            {
                arg.Diagnoses.Add(new AddUpdateReferralDiagnosisArg
                {
                    DiagnosticCodeId = dx.DiagnosticCodeId,
                    Sequence = dx.Sequence
                });
            }

            return arg;
        }
    }
}
