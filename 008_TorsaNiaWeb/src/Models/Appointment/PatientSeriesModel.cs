/*
 * Moves a patient series between its business entity and the client model. The model is built from
 * a PatientSeriesBLL, mapped back with every property except Patient, and matched to an entity by
 * PatientSeriesId.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Appointment;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment
{
	[TypeScriptCodeGen]
    public class PatientSeriesModel : PatientSeriesModelBase
    {
        public PatientSeriesModel()
        {
        }

        public PatientSeriesModel(PatientSeriesBLL entity)
            : base(entity)
        {
        }

        protected override void InternalMapToEntity(PatientSeriesBLL entity)
        {
            // Patient is left out of the copy, so mapping never changes the entity's Patient.
            Mapper.MapAllExcept(this, entity, MapDirection.FromModelToEntity, new List<string> { "Patient" });
        }

        protected override bool InternalValidateAgainstEntity(PatientSeriesBLL entity)
        {
            return PatientSeriesId == entity.PatientSeriesId;
        }
    }
}
