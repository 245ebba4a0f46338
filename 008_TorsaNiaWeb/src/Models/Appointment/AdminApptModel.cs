using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using System.Linq;
using TorsaNia.Common.BLL.Scheduling;

namespace TorsaNia.Web.Models.Appointment
{
    /// <summary>
    /// Admin appointment sent to and from the client, carrying scheduling warnings, their hash and
    /// the recurrence settings.
    /// </summary>
    [TypeScriptCodeGen]
    public class AdminApptModel : AdminApptModelBase, ISchedulingExceptionModel, IRecurringModel
    {
        /// <summary>
        /// Additional remarks that were encountered during scheduling of this appointment.
        /// Also known as 'scheduling exceptions'.
        /// </summary>
        [PropertyDescription(Label = "Scheduling Exceptions"), TypeScriptCodeGenReference("SchedulingException", "")]
        public List<SchedulingExceptionModel> SchedulingExceptions { get; set; } = new List<SchedulingExceptionModel>();

        /// <summary>
        /// Getter only, so the list is filled in place rather than replaced when data is mapped in.
        /// </summary>
        [PropertyDescription(Label = "Division Access Ids")]
        public List<int> DivisionAccessIds { get; } = new List<int>();

        /// <summary>
        /// The scheduling algorithm returns a ranked list of scheduling opportunities, including
        /// resource combinations that would be a good fit, but matching exactly the requirements.
        /// For example, if the veterinarian requires a specific piece of equipment, 
        /// possibly the scheduling engine would return an alternate option.
        /// </summary>
        [PropertyDescription(Label = "Scheduling Result")]
        public SchedulingResult? SchedulingResult { get; set; }

        /// <summary>
        /// A unique number representing the current schedule exceptions,
        /// which should be echoed back on subsequent calls, to ensure that scheduling
        /// exceptions are presented to the user, once and only once.
        /// </summary>
        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }

        /// <summary>The version of the appointment the client read, checked before a change is saved.</summary>
        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        /// <summary>
        /// A recurring appointment is modeled as first a parent entity, a 'series', which contains a pattern, 
        /// (everyday, every tuesday, every 2 weeks on mondays and wednesdays, etc), then a recurring entity is
        /// calculated for each occurrence of the recurring appointment, including their dates. The recurring
        /// entity is a child of the series entity.
        /// When an appointment is saved, the call to ScheduleAppointment() will recalculate all appointments 
        /// and insert them. 
        /// If RecurrencePattern.HasRecurrencePattern is false, then the child appointments are also deleted, 
        /// leaving a standalone entity.
        /// </summary>
        [PropertyDescription(Label = "Recurrence Pattern"), TypeScriptCodeGenReference("RecurrencePatternModel", "")]
        public RecurrencePattern RecurrencePattern { get; set; }

        /// <summary>
        ///  The choices for users are ThisAppointmentOnly=unchecked or ThisAndEntireSeries = checked. 
        ///  May be specified with a RecurrencePattern or when updating one single recurring appt.
        ///  May NOT be used when creating a new recurring appointment. 
        /// </summary>
        [PropertyDescription(Label = "Modify Rest of Series")]
        public bool AffectsRestOfSeries { get; set; } =  false;

        /// <summary>
        /// The source that triggered this update. Note: this value is NOT persisted;
        /// instead, the 'column values' for the audit columns are set by
        /// using changeSource.
        /// CheckIn - a method that the dravivel user uses to mark a far appointment as 'checked in'.
        /// DravivelScheduling - a method that the dravivel uses to bring up the scheduler and make an appointment.
        /// DravivelUi - flags an appointment as changed. This may be done by itself, or in conjunction with
        /// having saved the database and incrementing the database version.
        /// Reschedule - the method that is called when a user wishes to schedule an appointment, 
        /// including finding the next available schedule opportunity. This would be a separate method
        /// from DravivelScheduling.
        /// Pms - primarily seen as a change source for importing schedules.
        /// NewBooking - An appointment was booked as an alternate opportunity on a rescheduling request.
        /// ViewedByUser - a front-end user simply views an appointment. This does NOT generally trigger
        /// the LastUpdateDate to be changed, and by extension, cause statuses to be computed.
        /// </summary>
        [PropertyDescription(Label = "Change Source", Required = true)]
        public AppointmentChangeSource? ChangeSource { get; set; }

        /// <summary>
        /// Parameterless constructor for deserializing request bodies.
        /// </summary>
        public AdminApptModel()
        {
        }

        /// <summary>
        /// Copies the entity's division access ids into a new list, so later edits to the model do
        /// not touch the entity's collection.
        /// </summary>
        public AdminApptModel(AdminApptBLL entity) : base(entity)
        {
            DivisionAccessIds = entity.DivisionAccessIDs.ToList();
            RowVersion = entity.RowVersion;
        }

        /// <summary>
        /// Builds the response after scheduling. A null warning list leaves SchedulingExceptions
        /// empty, but the null is still handed to the hasher.
        /// </summary>
        public AdminApptModel(AdminApptBLL entity, List<SchedulingException> schedulingExceptions, SchedulingResult schedulingResult) : this(entity)
        {
            schedulingExceptions?.ForEach(s => this.SchedulingExceptions.Add(new SchedulingExceptionModel(s.Message, s.Level)));

            // The client echoes this hash on its next call, so the same set of warnings is shown
            // to the user only once.
            this.ScheduleExceptionsHash = SchedulingExceptionHasher.Hash(schedulingExceptions);
            this.SchedulingResult = schedulingResult;
        }

        /// <summary>
        /// Adds time-step, subject and participant rules to the base checks; every failure is
        /// collected rather than stopping at the first.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            bool startDateHasError = false;
            // Only the minute is checked. For example 9:05 passes and 9:07 fails, while any
            // seconds are trimmed later by the mapper.
            if (StartDate.HasValue)
            {
                if (StartDate.Value.Minute % 5 != 0)
                {
                    ValidationErrors.Add(new PropertyValidationError("Can only schedule in 5 minute increments.", nameof(StartDate)));
                    // Marks that the step error was already reported for StartDate.
                    startDateHasError = true;
                }
            }

            if (EndDate.HasValue)
            {
                if (EndDate.Value.Minute % 5 != 0)
                {
                    // Reports the 5-minute error once per request; if StartDate already failed, a
                    // bad EndDate adds nothing.
                    if (!startDateHasError)
                    {
                        ValidationErrors.Add(new PropertyValidationError("Can only schedule in 5 minute increments.", nameof(EndDate)));
                    }
                }
            }

            if (string.IsNullOrEmpty(Subject))
            {
                ValidationErrors.Add(new PropertyValidationError("A Subject is required.", nameof(Subject)));
            }

            // At least one user or resource must be attached, because the appointment is booked
            // against those division access ids.
            if (DivisionAccessIds.Count == 0)
            {
                ValidationErrors.Add(new BaseValidationError("At least one user or resource is required."));
            }
            return ValidationErrors.Count == 0;
        }

        /// <summary>
        /// Direct mapping is blocked so that every save goes through AdminApptModelMapper and its
        /// date and id handling.
        /// </summary>
        protected override void InternalMapToEntity(AdminApptBLL entity)
        {
            throw new DravivelException("Use AdminApptModelMapper");
        }

        /// <summary>
        /// The model may update the entity only when both the appointment id and the series id
        /// match.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(AdminApptBLL entity)
        {
            return AppointmentId == entity.AppointmentId && AppointmentSeriesId == entity.AppointmentSeriesId;
        }
    }
}
