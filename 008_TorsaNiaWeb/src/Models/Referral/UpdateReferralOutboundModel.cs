/*
 * Carries an edit to an existing outbound referral. It adds ReferralOutboundId to the shared add
 * and update fields inherited from ReferralOutboundAddUpdateBaseModel. ToUpdateArg copies all of
 * them into a new UpdateReferralOutboundArg for the business layer. That copy includes the
 * encounter note id and row version, which travel alongside UpdateEncounterNote.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using TorsaNia.Common.BLL.Referral;
using TorsaNia.Web.Models.Encounter;
using EvmeTra.WebAPI.Common.Models;
using System.Data.SqlClient;
using System.Web;
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Controllers;
using System.Net;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Web.Models.Referral
{
    [TypeScriptCodeGen]
    public class UpdateReferralOutboundModel : ReferralOutboundAddUpdateBaseModel
    {
        /// <summary>
        /// Marked Required with MaxLength 9 but declared nullable, so a missing id binds as null
        /// rather than 0 and is passed to the arg unchanged.
        /// </summary>
        [PropertyDescription(Label = "Outbound Referral ID", Hint = "The unique number of the Outbound Referral.", LogicalFieldType = LogicalFieldType.None, Required = true, Scale = 0, MaxLength = 9)]
        public int? ReferralOutboundId { get; set; }

        /// <summary>
        /// Builds a new UpdateReferralOutboundArg on each call, copying the scalar fields first and
        /// then rebuilding the diagnosis list.
        /// </summary>
        public UpdateReferralOutboundArg ToUpdateArg()
        {
            // Every field is assigned as it stands; nothing here fills defaults or validates, so
            // nulls reach the arg unchanged.
            var arg = new UpdateReferralOutboundArg()
            {
                ReferralOutboundId = this.ReferralOutboundId,
                UpdateEncounterNote = this.UpdateEncounterNote,
                EncounterNoteId = this.EncounterNoteId,
                EncounterNoteRowVersion = this.EncounterNoteRowVersion,
                DateIssued = this.DateIssued,
                ScheduledApptDate = this.ScheduledApptDate,
                ReferredByProvider = this.ReferredByProvider,
                ReferredToProvider = this.ReferredToProvider,
                Urgency = this.Urgency,
                Scope = this.Scope,
                Note = this.Note,
                TransportType = this.TransportType,
                ValidStartDate = this.ValidStartDate,
                ValidEndDate = this.ValidEndDate,
                NumberOfVisits = this.NumberOfVisits,
                InsurancePlan = this.InsurancePlan,
                PlanPolicyNumber = this.PlanPolicyNumber,
                ActiveProblems = this.ActiveProblems,
                OtherClinicalData = this.OtherClinicalData,
                InjuryType = this.InjuryType,
                InjuryDetail = this.InjuryDetail,
                InjuryDate = this.InjuryDate,
                InjuryState = this.InjuryState,
                ProgressNotes = this.ProgressNotes,
                ProblemList = this.ProblemList,
                XrayCopies = this.XrayCopies,
                RadiologyReports = this.RadiologyReports,
                LaboratoryResults = this.LaboratoryResults,
                DrugLists = this.DrugLists,
                OtherRecords = this.OtherRecords,
                RecordStartDate = this.RecordStartDate,
                RecordEndDate = this.RecordEndDate,
                CallAfterVisit = this.CallAfterVisit,
                SendPeriodicReports = this.SendPeriodicReports,
                SendWrittenReport = this.SendWrittenReport,
                SeeNurseToSchedule = this.SeeNurseToSchedule,
                ScheduleOwnVisit = this.ScheduleOwnVisit,
                FollowUpDate = this.FollowUpDate,
                DeclinedToFollowup = this.DeclinedToFollowup,
                KeptAppointment = this.KeptAppointment,
                ReceivedResponse = this.ReceivedResponse,
                FlagForTracking = this.FlagForTracking,
                TrackingComments = this.TrackingComments,
                Active = this.Active,
                Restricted = this.Restricted,
            };

            // Diagnoses must be non-null here, because a foreach over a null collection throws
            // NullReferenceException; an empty list simply adds no diagnosis entries.
            foreach (var diagnosis in this.Diagnoses)
            {
                // Only DiagnosticCodeId and Sequence are carried over, each into a new
                // AddUpdateReferralDiagnosisArg, and this relies on arg.Diagnoses already being a
                // list after construction. For example, two diagnoses with sequences 1 and 2 give
                // two entries in that order.
                arg.Diagnoses.Add(new AddUpdateReferralDiagnosisArg()
                {
                    DiagnosticCodeId = diagnosis.DiagnosticCodeId,
                    Sequence = diagnosis.Sequence,
                });
            }

            return arg;
        }
    }
}
