/*
 * Binds a patient's injury between the web layer and PatientInjuryBLL. The entity constructor
 * hands the record to the base class. Mapper.MapAll copies the model onto an entity in the
 * ToEntity direction, and only an entity whose PatientInjuryId matches is accepted.
 */
namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientInjuryModel : PatientInjuryModelBase
    {
        public PatientInjuryModel()
        {
        }

        public PatientInjuryModel(PatientInjuryBLL entity)
            : base(entity)
        {
        }

        protected override void InternalMapToEntity(PatientInjuryBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        /// <summary>The model is saved only onto the record it names.</summary>
        protected override bool InternalValidateAgainstEntity(PatientInjuryBLL entity)
        {
            // Two null ids compare equal under lifted ==, and a null against a number compares
            // unequal.
            return PatientInjuryId == entity.PatientInjuryId;
        }
    }
}
