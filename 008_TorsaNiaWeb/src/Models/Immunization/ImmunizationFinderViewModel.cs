namespace TorsaNia.Web.Models.Immunization
{
    using System;
    using SelveMex.Common.BLL.Encounter;
    using SelveMex.Common.BLL.Immunization;
    using SelveMex.Common.Shared;
    using EvmeTra.WebAPI.Common.Models;

    /// <summary>
    /// Immunization Finder view model
    /// </summary>
    [TypeScriptCodeGen]
    public class ImmunizationFinderViewModel
    {
        /// <summary>
        /// Copies each field of the finder view one to one; a null view throws before any field is
        /// set.
        /// </summary>
        public ImmunizationFinderViewModel(ImmunizationFinderView from)
        {
            EncounterDate = from.EncounterDate;
            Code = from.Code;
            Description = from.Description;
            // Diagnoses is carried as a single string, not a list.
            Diagnoses = from.Diagnoses;
            // HasNote is a string here, not a bool, and is passed through exactly as the view
            // holds it.
            HasNote = from.HasNote;
            ImmunizationDate = from.ImmunizationDate;
            ImmunizationId = from.ImmunizationId;
            Note = from.Note;
            OrderingUserId = from.OrderingUserId;
            PatientId = from.PatientId;
            SignOffStatus = from.SignOffStatus;
        }

        /// <summary>
        /// Gets or sets the Immunization Id of the Immunization
        /// </summary>
        [PropertyDescription(Label = "ImmunizationId")]
        public int? ImmunizationId { get; set; }

        /// <summary>
        /// Gets or sets the Id of the Patient associated with the Immunization
        /// </summary>
        [PropertyDescription(Label = "PatientId")]
        public int? PatientId { get; set; }

        /// <summary>
        /// Gets or sets the OrderingUserId
        /// </summary>
        [PropertyDescription(Label = "OrderingUserId")]
        public int? OrderingUserId { get; set; }

        /// <summary>
        /// Gets or sets the Immunization Date Associated with the Immunization
        /// </summary>
        [PropertyDescription(Label = "Immunization Date")]
        public DateTime? ImmunizationDate { get; set; }

        /// <summary>
        /// Gets or sets the Description Name of the Immunization
        /// </summary>
        [PropertyDescription(Label = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Code Name of the Immunization
        /// </summary>
        [PropertyDescription(Label = "Code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the Diagnosis Name associated with the Immunization
        /// </summary>
        [PropertyDescription(Label = "Diagnoses", Hint = "The Diagnoses associated with the Immunization.")]
        public string Diagnoses { get; set; }

        /// <summary>
        /// Gets or sets the Notes Associated with the Immunization
        /// </summary>
        [PropertyDescription(Label = "Notes", Hint = "Whether the Immunization has Notes.")]
        public string HasNote { get; set; }
        
        /// <summary>
        /// Gets or sets the Description of the Immunization Notes.
        /// </summary>
        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets the encounter date.
        /// </summary>
        /// <value>
        /// The encounter date.
        /// </value>
        [PropertyDescription(Label = "Encounter Date")]
        public DateTime? EncounterDate { get; set; }

        /// <summary>
        /// Gets or sets the signoff status
        /// </summary>
        [PropertyDescription(Description = "Information regarding the status of the signoff/cosign if any.", Hint = "Information regarding the status of the signoff/cosign if any.", Label = "Signoff Status")]
        public string SignOffStatus { get; set; }
    }
}
