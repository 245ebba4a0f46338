/*
 * Maps a PatientAddlDemo model onto a PatientAddlDemoBLL, and accepts an entity only when the
 * PatientAddlDemoId values match.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen()]
    public class PatientAddlDemoModel : PatientAddlDemoModelBase
    {
        public PatientAddlDemoModel()
        {

        }

        public PatientAddlDemoModel(PatientAddlDemoBLL entity)
            : base(entity) { }

        protected override void InternalMapToEntity(PatientAddlDemoBLL entity)
        {
            // No property is held back here, unlike Relationship in GuarantorModel.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

        protected override bool InternalValidateAgainstEntity(PatientAddlDemoBLL entity)
        {
            // The record id is the single key compared; e.g. model id 12 against entity id 12
            // passes, while 13 returns false.
            if (!PatientAddlDemoId.Equals(entity.PatientAddlDemoId))
                return false;

            return true;
        }
    }
}
