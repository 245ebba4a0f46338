/*
 * Appointment type model that maps all properties to the entity, accepts an entity only when the
 * type ids match, and adds a rule to base validation that DefaultLength is a multiple of five.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class AppointmentTypeModel : AppointmentTypeModelBase
    {
        public AppointmentTypeModel()
        {
        }

        public AppointmentTypeModel(AppointmentTypeBLL entity) : base(entity)
        {
        }

        protected override void InternalMapToEntity(AppointmentTypeBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        protected override bool InternalValidateAgainstEntity(AppointmentTypeBLL entity)
        {
            return this.AppointmentTypeId == entity.AppointmentTypeId;
        }

        protected override bool InternalValidate()
        {
            // Base errors are kept, and the check below appends to the same ValidationErrors list.
            base.InternalValidate();

            if (DefaultLength.HasValue)
            {
                // For example, 30 passes and 32 fails; a null length is not checked at all.
                if (DefaultLength.Value % 5 != 0)
                {
                    ValidationErrors.Add(new PropertyValidationError("Can only schedule in 5 minute increments.", nameof(DefaultLength)));
                }
            }
            // The result reflects errors from both the base validation and this check.
            return ValidationErrors.Count == 0;
        }
    }
}
