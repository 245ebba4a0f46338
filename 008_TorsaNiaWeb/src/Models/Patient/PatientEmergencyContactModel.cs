/*
 * Maps an emergency contact model onto a PatientEmergencyContactBLL, and accepts an entity only
 * when the contact ids match.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Patient
{
    [TypeScriptCodeGen()]
    public class PatientEmergencyContactModel : PatientEmergencyContactModelBase
    {
        public PatientEmergencyContactModel()
        {

        }

        public PatientEmergencyContactModel(PatientEmergencyContactBLL entity)
            : base(entity) { }

        protected override void InternalMapToEntity(PatientEmergencyContactBLL entity)
        {
            // Everything goes across in one mapping call, with no separate enum step like the one
            // in GuarantorModel.
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
        }

        protected override bool InternalValidateAgainstEntity(PatientEmergencyContactBLL entity)
        {
            // Only the contact id is compared; e.g. ids 7 and 7 pass, while 7 and 8 return false.
            if (!PatientEmergencyContactId.Equals(entity.PatientEmergencyContactId))
                return false;

            return true;
        }
    }
}
