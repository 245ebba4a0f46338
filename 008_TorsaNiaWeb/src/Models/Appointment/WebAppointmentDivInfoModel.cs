/*
 * Moves web appointment division info between its business entity and the client model. It maps
 * every property back to the entity, matches an entity by WebAppointmentDivInfoId, and adds
 * division and appointment type names for display.
 */
using System;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
    [TypeScriptCodeGen]
    public class WebAppointmentDivInfoModel : WebAppointmentDivInfoModelBase
    {
        public WebAppointmentDivInfoModel()
        {

        }

        public WebAppointmentDivInfoModel(WebAppointmentDivInfoBLL entity): base(entity) { }

        protected override void InternalMapToEntity(WebAppointmentDivInfoBLL entity)
        {
            // Copies all mapped properties from this model onto the entity.
            Mapper.MapAll(this, entity, MapDirection.FromModelToEntity);
        }

        protected override bool InternalValidateAgainstEntity(WebAppointmentDivInfoBLL entity)
        {
            // A model fits an entity only when the ids are equal.
            return WebAppointmentDivInfoId == entity.WebAppointmentDivInfoId;
        }

		[PropertyDescription(Label = "Division")]
		public string DivisionName { get; set; }

		[PropertyDescription(Label = "Appointment Type")]
		public string ApptTypeName { get; set; }
	}
}
