/*
 * Moves a web appointment form between its business entity and the client model. It maps all
 * properties back to the entity, matches an entity by WebAppointmentFormId, and adds a nullable
 * form id.
 */
using SelveMex.Common.BLL.Appointment;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class WebAppointmentFormModel : WebAppointmentFormModelBase
    {
        public WebAppointmentFormModel()
        {

        }

        public WebAppointmentFormModel(WebAppointmentFormBLL entity): base(entity) { }

        protected override void InternalMapToEntity(WebAppointmentFormBLL entity)
        {
            // Copies all mapped properties from this model onto the entity.
            Mapper.MapAll(this, entity, MapDirection.FromModelToEntity);
        }

        protected override bool InternalValidateAgainstEntity(WebAppointmentFormBLL entity)
        {
            // A model fits an entity only when the form ids are equal.
            return WebAppointmentFormId == entity.WebAppointmentFormId;
        }

        [PropertyDescription(Label = "Form Id")]
        public int? FormId { get; set; }
    }
}
