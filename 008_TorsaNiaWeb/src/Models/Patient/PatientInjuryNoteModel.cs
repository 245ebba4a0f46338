/*
 * Binds an injury note between the web layer and PatientInjuryNoteBLL. The entity constructor
 * passes the record to the base class. Mapper.MapAll writes the model onto an entity in the
 * ToEntity direction, and only an entity with the same PatientInjuryNoteId is accepted.
 */
namespace TorsaNia.Web.Models.Patient
{
    using SelveMex.Common.BLL.Patient;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    [TypeScriptCodeGen]
    public class PatientInjuryNoteModel : PatientInjuryNoteModelBase
    {
        public PatientInjuryNoteModel()
        {
        }

        public PatientInjuryNoteModel(PatientInjuryNoteBLL entity)
            : base(entity)
        {
        }

        protected override void InternalMapToEntity(PatientInjuryNoteBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        /// <summary>The model is saved only onto the record it names.</summary>
        protected override bool InternalValidateAgainstEntity(PatientInjuryNoteBLL entity)
        {
            // Lifted == on int? gives true when both ids are null, and false when just one is.
            return PatientInjuryNoteId == entity.PatientInjuryNoteId;
        }
    }
}
