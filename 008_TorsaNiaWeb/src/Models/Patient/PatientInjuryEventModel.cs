/*
 * Binds an injury event between the web layer and PatientInjuryEventBLL. The entity constructor
 * hands the record to the base class. On the way back, Mapper.MapAll copies the model onto an
 * entity in the ToEntity direction, and an entity is accepted only when its id matches the
 * model's.
 */
namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientInjuryEventModel : PatientInjuryEventModelBase
    {
        public PatientInjuryEventModel()
        {
        }

        public PatientInjuryEventModel(PatientInjuryEventBLL entity)
            : base(entity)
        {
        }

        protected override void InternalMapToEntity(PatientInjuryEventBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        /// <summary>The model is saved only onto the record it names.</summary>
        protected override bool InternalValidateAgainstEntity(PatientInjuryEventBLL entity)
        {
            // Lifted == on int? gives true when both ids are null, and false when only one of them
            // is null.
            return PatientInjuryEventId == entity.PatientInjuryEventId;
        }
    }
}
