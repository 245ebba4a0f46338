using SelveMex.Common.BLL.FDB;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication
{
    [TypeScriptCodeGen]
    public class OutsidePharmacySearchArgs : ModelBase
    {
        [PropertyDescription(Label = "Search Text")]
        public string SearchText { get; set; }

        [PropertyDescription(Label = "Drug Type")]
        public FDBDrugType DrugType { get; set; }

        [PropertyDescription(Label = "Include Devices")]
        public bool IncludeDevices { get; set; }
    }

    [TypeScriptCodeGen]
    public class PatientOutsideMedicationModel : PatientOutsideMedicationModelBase
    {
        public PatientOutsideMedicationModel() { }

        public PatientOutsideMedicationModel(PatientOutsideMedicationBLL entity) : base(entity) { RowVersion = entity.RowVersion; }

        protected override void InternalMapToEntity(PatientOutsideMedicationBLL entity)
        {
            // Copies this model's mapped properties onto the entity, overwriting the values they
            // map to.
            Mapper.MapAll(this, entity, direction: MapDirection.ToEntity);
        }

        /// <summary>
        /// A model matches a stored record only when both have the same PatientId. Any other record
        /// fails the check.
        /// </summary>
        protected override bool InternalValidateAgainstEntity(PatientOutsideMedicationBLL entity)
        {
            return (PatientId == entity.PatientId);
        }

        /// <summary>The version of the record the client read; a save of an older one is an edit conflict.</summary>
        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Read-only and taken from bllObj, so a client cannot set it. It is false when bllObj is
        /// null.
        /// </summary>
        [PropertyDescription(Label = "Is Current")]
        public bool IsCurrent => bllObj?.IsCurrent ?? false;
    }
}
