/*
 * Writes a PatientApptModel onto a PatientApptBLL. The bulk copy skips StartDate and Length, which
 * are then set by hand. Division access ids and reason ids are synced list to list, with new
 * reason entities made by the factory. Unless doNotToggleProperties is true, it then re-assigns
 * the walk-in flag, and a changed tag id loads the tag through the finder so it is applied on
 * save.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Scheduling;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    public class PatientApptModelMapper
    {
        private readonly IEntityFactory entityFactory;

        private readonly IEntityFinder finder;

        public PatientApptModelMapper(IEntityFactory entityFactory, IEntityFinder finder)
        {
            this.entityFactory = entityFactory;
            this.finder = finder;
        }

        /// <summary>
        /// When doNotToggleProperties is true, the method stops after StartDate and Length and
        /// leaves WalkIn and the tag untouched.
        /// </summary>
        public void MapToEntity(PatientApptModel model, PatientApptBLL entity, bool doNotToggleProperties = false)
        {
            var modelIgnores = new List<string> { "StartDate", "Length" };

            Mapper.MapAllExcept(model, entity, MapDirection.FromModelToEntity, modelIgnores);

            if (entity.IsNew)
            {
                entity.SchedulingSource = SchedulingSource.Standard;
            }

            // Update the Division Access IDs and which reasons they use from the models lists....
            // Because there are no IDs no easy way of doing it, We need to handle it manually....
            model.DivisionAccessIds.MakeIdentical(entity.DivisionAccessIDs, (s, d) => s == d, s => s);

            model.ReasonForAppointmentIds.MakeIdentical(entity.Reasons, (s, d) => s == d.ReasonForAppointmentId, s =>
            {
                var reason = this.entityFactory.Create<AppointmentReasonBLL>();
                reason.ReasonForAppointmentId = s;
                return reason;
            });

            // StartDate is copied even when it is null, but Length only when the model has one, so
            // a null Length keeps the entity's current length.
            entity.StartDate = model.StartDate;

            if (model.Length.HasValue)
            {
                entity.Length = model.Length.Value;
            }

            if (doNotToggleProperties)
            {
                return;
            }

            // The two assignments leave WalkIn equal to model.WalkIn.
            entity.WalkIn = null;
            entity.WalkIn = model.WalkIn;

            // A tag is loaded only when the mapping changed AppointmentTagId to a non-null id;
            // clearing the tag loads nothing and sets no flag.
            if (entity.IsModified(nameof(PatientApptBLL.AppointmentTagId)))
            {
                if (entity.AppointmentTagId != null)
                {
                    entity.PendingTag = this.finder.SafeLoad<AppointmentTagBLL>(entity.AppointmentTagId.Value);
                    entity.ApplyTagDuringSave = true;
                }
            }
        }
    }
}
