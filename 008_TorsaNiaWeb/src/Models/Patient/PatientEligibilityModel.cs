/*
 * Maps a patient eligibility model onto a PatientEligibilityBLL, and rejects an entity that
 * belongs to another patient or to another eligibility record.
 */
using SelveMex.Common.BLL.Patient;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen()]
    public class PatientEligibilityModel : PatientEligibilityModelBase
    {
        public PatientEligibilityModel()
        {

        }

        public PatientEligibilityModel(PatientEligibilityBLL entity)
            : base(entity) { }

        protected override void InternalMapToEntity(PatientEligibilityBLL entity)
        {
            // Full mapping with no held-back properties.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

        protected override bool InternalValidateAgainstEntity(PatientEligibilityBLL entity)
        {
            // Patient is checked before the record id, so a row that belongs to another patient
            // fails even when its own id matches.
            if (!PatientId.Equals(entity.PatientId))
                return false;

            if (!PatientEligibilityId.Equals(entity.PatientEligibilityId))
                return false;

            return true;
        }
    }
}
