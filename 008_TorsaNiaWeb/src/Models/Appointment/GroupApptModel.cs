/*
 * Moves a group appointment between its business entity and the web client. The entity constructor
 * copies division access ids, row version, reason ids and the patient appointments. Each patient
 * appointment is built with the current user's access to that patient. A second constructor adds
 * scheduling exceptions, their hash and the scheduling result. Validation checks provider pairing,
 * five-minute times and that at least one division access id is present. GroupApptModelMapper
 * writes a model back onto an entity, syncing the two id lists against the entity's and creating
 * reason entities through the entity factory.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Scheduling;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class GroupApptModel : GroupApptModelBase, ISchedulingExceptionModel, IRecurringModel
    {
        public GroupApptModel()
        {
        }

        /// <summary>
        /// The base constructor runs first, then the lists are filled from the same entity.
        /// </summary>
        public GroupApptModel(GroupApptBLL bll, IRestrictedAccessCache accessCache)
            : base(bll)
        {
            this.DivisionAccessIds = bll.DivisionAccessIDs.ToList();
            this.RowVersion = bll.RowVersion;

            // A reason without an id is stored as -1, so the list keeps one entry per reason; for
            // example, reasons with ids 4 and null give [4, -1].
            bll.Reasons.ForEach(r => this.ReasonForAppointmentIds.Add(r.ReasonForAppointmentId ?? -1));

            // CurrentUserCanAccess2 is asked once per patient appointment. A false answer makes
            // that PatientApptModel mask its restricted fields and empty its reason ids.
            this.PatientAppts = bll.AllPatientAppointments.Select(a => new PatientApptModel(a, accessCache.CurrentUserCanAccess2(a.PatientId))).ToList();
        }

        /// <summary>
        /// Chains to the two-argument constructor, so every list is filled before exceptions are
        /// appended.
        /// </summary>
        public GroupApptModel(GroupApptBLL entity, List<SchedulingException> schedulingExceptions, SchedulingResult schedulingResult, IRestrictedAccessCache accessCache)
            : this(entity, accessCache)
        {
            // A null exception list adds nothing here, but null is still handed to the hasher
            // below.
            if (schedulingExceptions != null)
            {
                schedulingExceptions.ForEach(s => this.SchedulingExceptions.Add(new SchedulingExceptionModel(s.Message, s.Level)));
            }

            ScheduleExceptionsHash = SchedulingExceptionHasher.Hash(schedulingExceptions);
            SchedulingResult = schedulingResult;
        }

        [PropertyDescription(Label = "Scheduling Result")]
        public SchedulingResult? SchedulingResult { get; set; }

        [PropertyDescription(Label = "Schedule Exceptions Hash")]
        public int ScheduleExceptionsHash { get; set; }

        /// <summary>The version of the appointment the client read, checked before a change is saved.</summary>
        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        /// <summary>
        /// Get-only, so only a constructor can replace the list; the mapper reads it to sync the
        /// entity's DivisionAccessIDs.
        /// </summary>
        [PropertyDescription(Label = "Division Access Ids")]
        public List<int> DivisionAccessIds { get; } = new List<int>();

        [TypeScriptCodeGenReference("PatientAppt", "")]
        [PropertyDescription(Label = "Patient Appointments")]
        public List<PatientApptModel> PatientAppts { get; set; } = new List<PatientApptModel>();

        [TypeScriptCodeGenReference("SchedulingException", "")]
        [PropertyDescription(Label = "Scheduling Exceptions")]
        public List<SchedulingExceptionModel> SchedulingExceptions { get; set; } = new List<SchedulingExceptionModel>();

        [PropertyDescription(Label = "Reason For Appointment Ids")]
        public List<int> ReasonForAppointmentIds { get; } = new List<int>();

        [TypeScriptCodeGenReference("RecurrencePatternModel", "")]
        [PropertyDescription(Label = "Recurrence Pattern")]
        public RecurrencePattern RecurrencePattern { get; set; }

        [PropertyDescription(Label = "Modify Rest of Series")]
        public bool AffectsRestOfSeries { get; set; }

        [PropertyDescription(Label = "Change Source", Required = true)]
        public AppointmentChangeSource? ChangeSource { get; set; }

        /// <summary>
        /// Adds its errors on top of whatever the base added and returns true only if
        /// ValidationErrors is empty overall; the base's return value is not used.
        /// </summary>
        protected override bool InternalValidate()
        {
            base.InternalValidate();

            if (PrimaryProviderId != null)
            {
                if (ProviderOfRecordId == null)
                {
                    ValidationErrors.Add(new PropertyValidationError("If the Primary Provider is specified then a Provider Of Record is required", nameof(ProviderOfRecordId)));
                }
            }

            // valid turns true once StartDate fails, which stops EndDate from adding the same
            // message: 10:03 to 10:07 gives one error, on StartDate.
            var valid = false;
            if (StartDate != null)
            {
                // Only the minute is checked: 10:05 passes, and 10:07 fails because 7 % 5 is 2.
                if (StartDate.Value.Minute % 5 != 0)
                {
                    ValidationErrors.Add(new PropertyValidationError("Can only schedule in 5 minute increments.", nameof(StartDate)));
                    valid = true;
                }

            }
            if (EndDate != null)
            {
                if (EndDate.Value.Minute % 5 != 0 && !valid)
                {
                    ValidationErrors.Add(new PropertyValidationError("Can only schedule in 5 minute increments.", nameof(EndDate)));
                }
            }

            // A group appointment must carry at least one division access id; the error is not
            // tied to a property.
            if (this.DivisionAccessIds.Count == 0)
            {
                ValidationErrors.Add(new BaseValidationError("You must select at least one Provider or Other Resource."));
            }
            return ValidationErrors.Count == 0;
        }
    }

    /// <summary>
    /// Writes a GroupApptModel onto a GroupApptBLL, using the factory to create reason entities.
    /// </summary>
    public class GroupApptModelMapper
    {
        private readonly IEntityFactory entityFactory;

        public GroupApptModelMapper(IEntityFactory entityFactory)
        {
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Order: bulk-copy properties, set the source for a new entity, then sync the division
        /// access ids and the reasons.
        /// </summary>
        public void MapToEntity(GroupApptModel model, GroupApptBLL entity)
        {
            Mapper.MapAll(model, entity, MapDirection.FromModelToEntity);

            // Only a new entity gets SchedulingSource.Standard; an existing entity keeps its
            // source.
            if (entity.IsNew)
            {
                entity.SchedulingSource = SchedulingSource.Standard;
            }

            // Update the Division Access IDs and which reasons they use from the models lists....
            // Because there are no IDs no easy way of doing it, We need to handle it manually....
            model.DivisionAccessIds.MakeIdentical(entity.DivisionAccessIDs, (s, d) => s == d, s => s);

            // Reasons match when the model id equals the entity reason's ReasonForAppointmentId;
            // the last lambda makes a new AppointmentReasonBLL from the factory holding the
            // model's id.
            model.ReasonForAppointmentIds.MakeIdentical(entity.Reasons, (s, d) => s == d.ReasonForAppointmentId, s =>
            {
                var reason = this.entityFactory.Create<AppointmentReasonBLL>();
                reason.ReasonForAppointmentId = s;
                return reason;
            });
        }
    }
}
