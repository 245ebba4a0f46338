/*
 * Web model for a patient plan, mapped onto the entity with the shared mapper.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Patient.Plan
{
    [TypeScriptCodeGen]
    public class PatientPlanModel : PatientPlanModelBase
    {
        public PatientPlanModel() { }
        public PatientPlanModel(PatientPlanBLL bllObj) : base(bllObj) { }

        protected override void InternalMapToEntity(PatientPlanBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.FromParent);
        }

        /// <summary>
        /// Both PatientId and PatientPlanId must match, so a model cannot be applied to another
        /// patient's plan or to a different plan of the same patient; other fields may differ.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(PatientPlanBLL entity)
        {
            // only these fields should be checked
            return PatientId == entity.PatientId && PatientPlanId == entity.PatientPlanId;
        }
    }
}
