/*
 * Maps a patient log model onto a PatientLogBLL, and accepts an entity only when the log ids
 * match.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen()]
    public class PatientLogModel : PatientLogModelBase
    {
        public PatientLogModel()
        {
            
        }

        public PatientLogModel(PatientLogBLL entity)
            : base(entity)
        {
           
        }

        protected override void InternalMapToEntity(PatientLogBLL entity)
        {
            // Maps every property with no exclusions.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

        protected override bool InternalValidateAgainstEntity(PatientLogBLL entity)
        {
            // Only the log id is compared; e.g. a model with id 40 against an entity with id 41
            // returns false.
            if (!PatientLogId.Equals(entity.PatientLogId))
                return false;

            return true;
        }
    }
}
