/*
 * Model for an appointment type's settings within a division, carrying a DivisionName supplied by
 * the caller alongside the entity's fields. It maps all properties to the entity, accepts an
 * entity only when the appointment type ids match, and rejects a HideFromPortal value when no
 * ChartTemplateId is set.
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
    public class ApptTypeDivisionModel : ApptTypeDivisionModelBase
    {
        public ApptTypeDivisionModel()
        {
        }

        public ApptTypeDivisionModel(ApptTypeDivisionBLL entity, string divisionName) : base(entity)
        {
            // DivisionName comes from the caller, not from the entity.
            this.DivisionName = divisionName;
        }

        protected override void InternalMapToEntity(ApptTypeDivisionBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        /// <summary>
        /// base.InternalValidate is not called here, so the result depends only on errors already
        /// in ValidationErrors plus this rule.
        /// </summary>
        protected override bool InternalValidate()
        {
            if (!this.ChartTemplateId.HasValue)
            {
                // HideFromPortal set to either true or false triggers the error; only null is
                // allowed without a chart template.
                if (this.HideFromPortal.HasValue)
                {
                    this.ValidationErrors.Add(new BaseValidationError($"If Hide From Portal is specified (either checked or un-checked), you must specify a Chart Template."));
                }
            }
            return ValidationErrors.Count == 0;
        }

        protected override bool InternalValidateAgainstEntity(ApptTypeDivisionBLL entity)
        {
            // Only AppointmentTypeId is compared.
            return this.AppointmentTypeId == entity.AppointmentTypeId;
        }

        [PropertyDescription(Label = "The Name of the Division")]
        public string DivisionName { get; set; }
    }
}
