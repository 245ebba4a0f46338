/*
 * Carries one injury note to the web layer, filled from a PatientInjuryNoteView by Mapper.MapAll
 * in the ToModel direction. Nothing in this class maps back toward an entity.
 */
namespace TorsaNia.Web.Models.Patient
{
    using System;
    using SelveMex.Common.BLL;
    using SelveMex.Common.BLL.Patient;
    using SelveMex.Common.Shared;

    using EvmeTra.WebAPI.Common.Data;
    using EvmeTra.WebAPI.Common.Models;

    /// <summary>A note of a patient's injury, with the trainer who wrote it.</summary>
    [TypeScriptCodeGen]
    public class PatientInjuryNoteViewModel : ModelBase
    {
        /// <summary>
        /// Leaves every property null, since each one is nullable or a string.
        /// </summary>
        public PatientInjuryNoteViewModel()
        {
        }

        public PatientInjuryNoteViewModel(PatientInjuryNoteView view)
        {
            Mapper.MapAll(this, view, MapDirection.ToModel);
        }

        [PropertyDescription(Label = "Patient Injury Note Id")]
        public int? PatientInjuryNoteId { get; set; }

        [PropertyDescription(Label = "Patient Injury Id")]
        public int? PatientInjuryId { get; set; }

        /// <summary>
        /// Because it is nullable, NoteType can hold null as a state apart from every
        /// InjuryNoteType member.
        /// </summary>
        [PropertyDescription(Label = "Note Type")]
        public InjuryNoteType? NoteType { get; set; }

        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        /// <summary>
        /// The trainer comes as both an id and text in AthleticTrainer, and nothing here ties
        /// either of them to CreateUser.
        /// </summary>
        [PropertyDescription(Label = "Athletic Trainer Id")]
        public int? AthleticTrainerId { get; set; }

        [PropertyDescription(Label = "Athletic Trainer")]
        public string AthleticTrainer { get; set; }

        [PropertyDescription(Label = "Create User")]
        public string CreateUser { get; set; }

        [PropertyDescription(Label = "Create Date")]
        public DateTime? CreateDate { get; set; }
    }
}
