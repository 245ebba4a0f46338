using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using Data = EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.Allergy
{
    [TypeScriptCodeGen]
    public class PatientAllergyModel : PatientAllergyModelBase
    {
        public PatientAllergyModel() { }
        public PatientAllergyModel(PatientAllergyBLL entity) : base(entity) { RowVersion = entity.RowVersion; }

        protected override void InternalMapToEntity(PatientAllergyBLL entity)
        {
            Data.Mapper.MapAll(this, entity, Data.MapDirection.ToEntity);
        }
        /// <summary>
        /// The posted model is valid for an entity only when both the patient and the encounter
        /// match that entity's own values.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(PatientAllergyBLL entity)
            => PatientId == entity.PatientId && EncounterId == entity.EncounterId;
        
        /// <summary>The version of the record the client read; a save of an older one is an edit conflict.</summary>
        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }
    }
}
