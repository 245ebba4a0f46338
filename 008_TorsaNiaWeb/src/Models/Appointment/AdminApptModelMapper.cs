/*
 * Copies an AdminApptModel onto an AdminApptBLL. AdminApptModel's own InternalMapToEntity throws
 * and points here, so admin appointment models reach their entities through MapToEntity.
 */
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using System.Collections.Generic;
using SelveMex.Common.BLL;

namespace TorsaNia.Web.Models.Appointment
{
    public class AdminApptModelMapper
    {
        public void MapToEntity(AdminApptModel model, AdminApptBLL entity)
        {
            // These three properties are assigned explicitly below, so the bulk copy must leave
            // them alone.
            var ignoredProperties = new List<string>() { nameof(AdminApptModel.StartDate), nameof(AdminApptModel.EndDate), nameof(AdminApptModel.AdminApptTypeId) };

            Mapper.MapAllExcept(model, entity, MapDirection.ToEntity, ignoredProperties);

            if (entity.IsNew)
            {
                // Only a new entity gets a scheduling source; an existing entity keeps the value
                // it already has.
                entity.SchedulingSource = SchedulingSource.Dravivel;
            }

            // Ids are compared by plain int equality and carried over unchanged.
            model.DivisionAccessIds.MakeIdentical(entity.DivisionAccessIDs, (s, d) => s == d, (s) => s);

            entity.AdminApptTypeId = model.AdminApptTypeId;           

            // Dates pass through TrimBeyondMinutes rather than being copied as sent.
            entity.StartDate = DateTimeHelper.TrimBeyondMinutes(model.StartDate);
            entity.EndDate = DateTimeHelper.TrimBeyondMinutes(model.EndDate);
        }
    }
}
